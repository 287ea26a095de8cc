/*
 * Drives a RecyclerView of filed-tax headers, with an optional "more info" footer row after them.
 * GetItemViewType picks the row kind, and OnCreateViewHolder inflates the matching cell and wires
 * its click to a private handler. OnBindViewHolder then fills the cell from the header list. A tap
 * on a header row raises TaxFieldClicked with the TaxFiledHeader at that position, and the footer
 * button raises MoreInfoClicked. The list and the footer flag are fixed at construction, so
 * changing either needs a new adapter.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Utils;

namespace DRADETO.Droid.UI.Features.TaxesFiledHeader
{
    public class TaxesFiledHeaderAdapter : RecyclerView.Adapter
    {
        public event EventHandler<TaxFiledHeader> TaxFieldClicked;
        public event EventHandler MoreInfoClicked; 
        private List<TaxFiledHeader> data;
        /// <summary>
        /// Copied once from the constructor; when true, the row count grows by one and the last
        /// position becomes the footer.
        /// </summary>
        private bool moreInfoEnabled;

        public TaxesFiledHeaderAdapter(List<TaxFiledHeader> data, bool moreInfoEnabled)
        {
            this.data = data;
            this.moreInfoEnabled = moreInfoEnabled;
        }
        /// <summary>
        /// Holds the icon, title and value views of one header cell; the whole row is clickable and
        /// reports its LayoutPosition to the listener.
        /// </summary>
        class TaxesFiledViewHolder : RecyclerView.ViewHolder
        {
            public readonly LinearLayout page;

            public readonly ImageView calendar_icon;
            public readonly TextView dateTitle;
            public readonly TextView dateText;

            public readonly ImageView code_icon;
            public readonly TextView codeTitle;
            public readonly TextView codeText;
            
            public readonly ImageView euro_icon;
            public readonly TextView importTitle;
            public readonly TextView importText;

            public TaxesFiledViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                page = itemView.FindViewById<LinearLayout>(Resource.Id.page);
                calendar_icon = itemView.FindViewById<ImageView>(Resource.Id.calendar_icon);
                dateTitle = itemView.FindViewById<TextView>(Resource.Id.dateTitle);
                dateText = itemView.FindViewById<TextView>(Resource.Id.dateText);
                code_icon = itemView.FindViewById<ImageView>(Resource.Id.code_icon);
                codeTitle = itemView.FindViewById<TextView>(Resource.Id.codeTitle);
                codeText = itemView.FindViewById<TextView>(Resource.Id.codeText);
                euro_icon = itemView.FindViewById<ImageView>(Resource.Id.euro_icon);
                importTitle = itemView.FindViewById<TextView>(Resource.Id.importTitle);
                importText = itemView.FindViewById<TextView>(Resource.Id.importText);
                // LayoutPosition is read when the click happens, not captured at bind time, so the
                // index reflects the row's place in the latest layout.
                itemView.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }

        /// <summary>
        /// Only the footer's button is clickable, not the whole row.
        /// </summary>
        class MoreInfoTaxesFiledViewHolder : RecyclerView.ViewHolder
        {
            public readonly Button moreInfoButton;
            
            public MoreInfoTaxesFiledViewHolder(View itemView, Action listener) : base(itemView)
            {
                moreInfoButton = itemView.FindViewById<Button>(Resource.Id.moreInfoButton);
                moreInfoButton.Click += (o, e) => listener();
            }
        }

        /// <summary>
        /// Example: three headers with the footer enabled give 4 rows, with positions 0 to 2 for
        /// headers and 3 for the footer.
        /// </summary>
        public override int ItemCount => moreInfoEnabled ? data.Count + 1 : data.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Same test as GetItemViewType, so the cast below matches the holder created for view
            // type 0.
            if (moreInfoEnabled && position == data.Count)
            {
                MoreInfoTaxesFiledViewHolder hotelHolder = holder as MoreInfoTaxesFiledViewHolder;
                hotelHolder.moreInfoButton.Text = "TaxesFieldHeader.ButtonMore.Text".GetLocalizedString();
            }
            else
            {
                TaxesFiledViewHolder hotelHolder = holder as TaxesFiledViewHolder;
                TaxFiledHeader item = data[position];
                // Day, month and year are joined with slashes and no zero padding, so day 5 of
                // month 3 shows as 5/3/ followed by the year.
                hotelHolder.dateText.Text = item.FiledDate.Day.ToString() + "/" + item.FiledDate.Month.ToString() + "/" + item.FiledDate.Year.ToString();
                hotelHolder.importText.Text = item.Total.ToCurrencyString();
                hotelHolder.codeText.Text = item.ProofNumber;
                hotelHolder.dateTitle.Text = "TaxesFieldHeader.PresentationDate.Text".GetLocalizedString();
                hotelHolder.codeTitle.Text = "TaxesFieldHeader.ReceiptNumber.Text".GetLocalizedString();
                hotelHolder.importTitle.Text = "TaxesFieldHeader.Import.Text".GetLocalizedString();
                // The placeholders receive the date, proof number, total, a one-based row number
                // and data.Count, which leaves out the footer; the first of three headers is
                // announced as 1 of 3.
                hotelHolder.page.ContentDescription = string.Format("TaxesFieldHeader.Cell.AccessibilityText".GetLocalizedString(), item.FiledDate.Day.ToString() + "/" + item.FiledDate.Month.ToString() + "/" + item.FiledDate.Year.ToString(), item.ProofNumber, item.Total.ToCurrencyString(), position + 1, data.Count);
            }
        }
        
        /// <summary>
        /// Returns 0 for the footer and 1 for every header row; OnCreateViewHolder branches on
        /// these two values.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (moreInfoEnabled && position == data.Count)
            {
                return 0;
            }

            return 1;
        }
        
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == 0)
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_moreinfo, parent, false);
                return new MoreInfoTaxesFiledViewHolder(itemView, MoreInfoActionClick);
            }
            
            View itemView1 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_taxesfiledheader, parent, false);
            return new TaxesFiledViewHolder(itemView1, TaxFieldActionClick);
        }
        
        /// <summary>
        /// Only header holders call this, so position is below data.Count and indexes the header
        /// list directly.
        /// </summary>
        void TaxFieldActionClick(int position)
        {
            TaxFieldClicked?.Invoke(this, data[position]);
        }

        void MoreInfoActionClick()
        {
            MoreInfoClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
