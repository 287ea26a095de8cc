/*
 * Offers a drop-down of numbering types headed by a prompt entry and raises NumerationChanged when
 * the user picks one. The constructors share init, which selects the prompt and binds the list
 * through the adapter; once the posted action runs, each pick is recorded and subscribers are
 * notified.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    [Register("views.NumerationButton")]
    public class NumerationSpinner : Spinner
    {
        /// <summary>
        /// Must match numerationList item for item, because a picked position is read back from
        /// this array.
        /// </summary>
        private string[] numeration = new string[]
            { "Numeració", "Tipo 1", "Tipo 2" };

        private List<string> numerationList = new List<string>()
            { "Numeració", "Tipo 1", "Tipo 2" };

        private string selectedNumeration;

        public NumerationSpinner(Context context) : base(context)
        {
            init();
        }

        public NumerationSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public NumerationSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        public event EventHandler NumerationChanged;

        private void init()
        {
            selectedNumeration = numeration[0];
            SetNumeration();
        }

        private void SetNumeration()
        {
            Adapter = new EditDataAdapter(Context, numerationList);
            // IndexOf finds the prompt at index 0, so the drop-down opens on it.
            SetSelection(Array.IndexOf(numeration, selectedNumeration));
            Post(() =>
            {
                this.ItemSelected += (e, o) =>
                {
                    selectedNumeration = numeration[o.Position];
                    NumerationChanged?.Invoke(this, EventArgs.Empty);
                };
            });
        }
    }
}
