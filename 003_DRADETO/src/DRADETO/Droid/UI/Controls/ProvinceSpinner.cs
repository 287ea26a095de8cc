/*
 * Lets the user choose one of four provinces from a drop-down and raises ProvinceChanged after
 * each choice. Construction goes through init, which starts on the first province, binds the
 * adapter, selects that province and hooks item selection in a posted action.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    [Register("views.ProvinceButton")]
    public class ProvinceSpinner : Spinner
    {
        private string[] provinces = new string[]
            { "Barcelona", "Tarragona", "Girona", "Lleida" };

        /// <summary>
        /// Holds the same entries in the same order as provinces, since the adapter shows this list
        /// while positions index the array.
        /// </summary>
        private List<string> provincesList = new List<string>()
            { "Barcelona", "Tarragona", "Girona", "Lleida" };

        private string selectedProvince;

        public ProvinceSpinner(Context context) : base(context)
        {
            init();
        }

        public ProvinceSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public ProvinceSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        public event EventHandler ProvinceChanged;

        private void init()
        {
            selectedProvince = provinces[0];
            SetNumeration();
        }

        private void SetNumeration()
        {
            Adapter = new EditDataAdapter(Context, provincesList);
            SetSelection(Array.IndexOf(provinces, selectedProvince));
            Post(() =>
            {
                this.ItemSelected += (e, o) =>
                {
                    // Picking position 2 stores provinces[2]; the event itself carries no value,
                    // only EventArgs.Empty.
                    selectedProvince = provinces[o.Position];
                    ProvinceChanged?.Invoke(this, EventArgs.Empty);
                };
            });
        }
    }
}
