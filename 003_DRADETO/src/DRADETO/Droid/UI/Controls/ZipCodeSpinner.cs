/*
 * Presents a drop-down of postal codes after a prompt entry and raises ZipCodeChanged when one is
 * picked. init, called from every constructor, selects the prompt and binds the adapter, and in a
 * posted action it starts tracking picks.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    [Register("views.ZipCodeButton")]
    public class ZipCodeSpinner : Spinner
    {
        /// <summary>
        /// Positions from the adapter index this array, so it must list the same codes in the same
        /// order as zipCodeList.
        /// </summary>
        private string[] zipCodes = new string[]
            { "Codi postal", "28033", "28034", "28035" };

        private List<string> zipCodeList = new List<string>()
            { "Codi postal", "28033", "28034", "28035" };

        private string selectedZipCode;

        public ZipCodeSpinner(Context context) : base(context)
        {
            init();
        }

        public ZipCodeSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public ZipCodeSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        public event EventHandler ZipCodeChanged;

        private void init()
        {
            selectedZipCode = zipCodes[0];
            SetNumeration();
        }

        private void SetNumeration()
        {
            Adapter = new EditDataAdapter(Context, zipCodeList);
            SetSelection(Array.IndexOf(zipCodes, selectedZipCode));
            Post(() =>
            {
                this.ItemSelected += (e, o) =>
                {
                    // Picking position 1 stores "28033"; listeners learn only that a change
                    // happened.
                    selectedZipCode = zipCodes[o.Position];
                    ZipCodeChanged?.Invoke(this, EventArgs.Empty);
                };
            });
        }
    }
}
