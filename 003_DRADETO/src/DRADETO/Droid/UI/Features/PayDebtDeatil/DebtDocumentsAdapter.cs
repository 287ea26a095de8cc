/*
 * Shows a list of debt documents in a RecyclerView and reports which document the user asked to
 * download. OnCreateViewHolder inflates a row and hands the view holder a callback, and the holder
 * wires the download image's click to that callback with the row's current layout position. The
 * adapter maps that position back into its list and raises downloadClicked with the matching
 * DebtDocument. OnBindViewHolder fills each row with localized labels and the item's own values.
 */
using DRADETO.Droid.Utils;
using System;
using System.Collections.Generic;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Localization;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace DRADETO.Droid.UI.Features.PayDebtDeatil
{
    public class DebtDocumentsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the tapped document. With no subscriber the null-conditional invoke makes
        /// the tap do nothing.
        /// </summary>
        public EventHandler<DebtDocument> downloadClicked;

        List<DebtDocument> data;

        public DebtDocumentsAdapter(List<DebtDocument> data)
        {
            // The reference is kept as passed in, so ItemCount and download clicks read whatever
            // the caller's list holds at that moment.
            this.data = data;
        }

        public override int ItemCount => data.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holderParsed = holder as DebDocumentViewHolder;
            var item = data[position];

            holderParsed.documentNameTitle.Text = "PaymentDetail.DebtDocument.Name.Title".GetLocalizedString();
            holderParsed.documentCsvTitle.Text = "PaymentDetail.DebtDocument.Csv.Title".GetLocalizedString();

            // Each document type code gets its own localization key, built by inserting CodTipi
            // into the key text.
            holderParsed.documentName.Text = $"PaymentDetail.DebtDocumentName.{item.CodTipi}.Text".GetLocalizedString();
            // A null or empty Csv shows a localized placeholder instead of a blank field.
            holderParsed.documentCsv.Text = string.IsNullOrEmpty(item.Csv) ? "PaymentDetail.DebtDocument.NoCsv.Text".GetLocalizedString() : item.Csv;

            holderParsed.debtDocumentDownloadImage.ContentDescription = "PaymentDetail.DebtDocument.Download.AccessibilityText".GetLocalizedString();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => new DebDocumentViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.debt_documents_item, parent, false), DebtDownloadClicked);

        /// <summary>
        /// The position is the holder's LayoutPosition at tap time, so it indexes the list as
        /// currently laid out, not the position captured at bind time.
        /// </summary>
        void DebtDownloadClicked(int position) => this.downloadClicked?.Invoke(this, data[position]);

        class DebDocumentViewHolder : RecyclerView.ViewHolder
        {        
            public LinearLayout cellView;
            public TextView documentNameTitle;
            public TextView documentName;
            public TextView documentCsvTitle;
            public TextView documentCsv;
            public ImageView debtDocumentDownloadImage;

            public DebDocumentViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                this.cellView = itemView.FindViewById<LinearLayout>(Resource.Id.debt_documents_linearlayout);
                this.documentNameTitle = itemView.FindViewById<TextView>(Resource.Id.debt_documents_name_title_label);   
                this.documentName = itemView.FindViewById<TextView>(Resource.Id.debt_documents_name_label);
                this.documentCsvTitle = itemView.FindViewById<TextView>(Resource.Id.debt_documents_csv_title_label);
                this.documentCsv = itemView.FindViewById<TextView>(Resource.Id.debt_documents_csv_label);
                this.debtDocumentDownloadImage = itemView.FindViewById<ImageView>(Resource.Id.debt_documents_download_image);

                this.debtDocumentDownloadImage.Click += (o, e) => listener(base.LayoutPosition);
            }
        }
    }
}
