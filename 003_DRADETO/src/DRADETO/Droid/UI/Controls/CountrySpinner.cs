/*
 * Spinner offering three fixed countries that remembers the selected one and raises CountryChanged
 * on later selections; every constructor runs the same setup, which selects the first entry.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Util;
using Android.Widget;

namespace DRADETO.Droid.UI.Controls
{
    /// <summary>
    /// Registered under this Java name, which layouts use to refer to the control.
    /// </summary>
    [Android.Runtime.Register("views.CountryButton")]
    public class CountrySpinner : Spinner
    {
        /// <summary>
        /// Order must match countriesList, because selections from the adapter are mapped back into
        /// this array by position.
        /// </summary>
        private string[] countries = { "España", "Francia", "Portugal" };
        private string selectedCountry;

        List<string> countriesList = new List<string>
        {
            "España",
            "Francia",
            "Portugal"
        };

        public CountrySpinner(Context context) : base(context)
        {
            init();
        }

        public CountrySpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public CountrySpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        private void init()
        {
            selectedCountry = countries[0];
            SetNumeration();
        }

        public event EventHandler CountryChanged;

        private void SetNumeration()
        {
            Adapter = new EditDataAdapter(base.Context, countriesList);
            this.SetSelection(Array.IndexOf(countries, selectedCountry));

            // The selection handler is attached only when this posted action runs, so it is added
            // after the setup above rather than during it.
            Post(() =>
            {
                ItemSelected += (e, o) =>
                {
                    selectedCountry = countries[o.Position];
                    CountryChanged?.Invoke(this, EventArgs.Empty);
                };
            });

        }
    }
}
