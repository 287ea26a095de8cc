/*
 * Shows a fixed list of municipality names in a drop-down and raises MunicipalityChanged each time
 * an entry is picked. Every constructor calls init, which takes the first entry as the selection,
 * binds the adapter, selects that entry and then subscribes to item selection.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    [Register("views.MunicipalityButton")]
    public class MunicipalitySpinner : Spinner
    {
        /// <summary>
        /// Adapter positions index this array while the adapter shows the list below, so both must
        /// keep the same entries in the same order.
        /// </summary>
        private string[] municipalities = new string[]
            { "Municipi", "Abrera", "Aguilar de Segarra", "Aiguafreda" };

        private List<string> municipalityList = new List<string>()
            { "Municipi", "Abrera", "Aguilar de Segarra", "Aiguafreda" };


        private string selectedMunicipality;

        public MunicipalitySpinner(Context context) : base(context)
        {
            init();
        }

        public MunicipalitySpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public MunicipalitySpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        public event EventHandler MunicipalityChanged;

        private void init()
        {
            selectedMunicipality = municipalities[0];
            SetNumeration();
        }

        private void SetNumeration()
        {
            Adapter = new EditDataAdapter(Context, municipalityList);
            SetSelection(Array.IndexOf(municipalities, selectedMunicipality));
            // Subscribing inside a posted action delays the handler until the UI thread runs that
            // action, after construction has finished.
            Post(() =>
            {
                this.ItemSelected += (e, o) =>
                {
                    selectedMunicipality = municipalities[o.Position];
                    MunicipalityChanged?.Invoke(this, EventArgs.Empty);
                };
            });
        }
    }
}
