/*
 * Supplies the rows of a spinner of filed-tax years. Each TaxFiled in the list becomes one row
 * showing its Year. The closed spinner and the drop-down popup use separate layouts.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Model.Taxes;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Features.TaxesFiledHeader
{
    public class TaxedFiledYearAdapter : ArrayAdapter<TaxFiled>
    {
        private Context context;
        private List<TaxFiled> yearsList;

        public override int Count => yearsList.Count;

        public TaxedFiledYearAdapter(Context context, List<TaxFiled> yearsList) : base(context, 0, yearsList)
        {
            this.context = context;
            this.yearsList = yearsList;
        }

        /// <summary>
        /// Inflates a new spinner_year_layout on each call and fills its yearText from the TaxFiled
        /// at position, which must be below Count.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View layout = LayoutInflater.From(context).Inflate(Resource.Layout.spinner_year_layout, parent, false);
            layout.FindViewById<TextView>(Resource.Id.yearText).Text = yearsList[position].Year;
            return layout;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View layout = LayoutInflater.From(context).Inflate(Resource.Layout.spinner_year_popup_layout, parent, false);
            layout.FindViewById<TextView>(Resource.Id.yearText).Text = yearsList[position].Year;
            return layout;
        }
    }
}
