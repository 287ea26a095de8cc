/*
 * Lists filed-tax entries as buttons in a RecyclerView. A tapped row is reported as
 * TaxFiledClicked with the TaxFiled at that position. Each row's accessibility text includes its
 * one-based place and the total count.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;

namespace DRADETO.Droid.UI.Features.TaxesList
{
    public class TaxFiledAdapter : RecyclerView.Adapter
    {
        public event EventHandler<TaxFiled> TaxFiledClicked;
        private List<TaxFiled> data;

        public TaxFiledAdapter(List<TaxFiled> data)
        {
            this.data = data;
        }
        class TaxFiledViewHolder : RecyclerView.ViewHolder
        {
            public readonly Button taxFiledButton;

            public TaxFiledViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                taxFiledButton = itemView.FindViewById<Button>(Resource.Id.buttonTaxFilled);
                // The click is wired on the whole row, and the index is read at click time from
                // LayoutPosition.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
        public override int ItemCount => data.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TaxFiledViewHolder hotelHolder = holder as TaxFiledViewHolder;
            TaxFiled item = data[position];
            hotelHolder.taxFiledButton.Text = item.Description;
            // Example: the second of five entries is formatted with its description, 2 and 5.
            hotelHolder.taxFiledButton.ContentDescription = string.Format("TaxesFiledButton.AccessibilityText".GetLocalizedString(), item.Description, position + 1, ItemCount);
        }
        
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_taxfilled, parent, false);
            return new TaxFiledViewHolder(itemView, TaxFiledActionClick);
        }
        
        /// <summary>
        /// The position comes from a holder click, so it indexes data directly.
        /// </summary>
        void TaxFiledActionClick(int position)
        {
            TaxFiledClicked?.Invoke(this, data[position]);
        }
    }
}
