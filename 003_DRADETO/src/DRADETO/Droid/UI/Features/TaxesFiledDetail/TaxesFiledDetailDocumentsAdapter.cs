/*
 * Fills the documentation tab's RecyclerView from a list of TaxFiledDocument items. Each row shows
 * the document's generation date and type under localized titles. Each row's download button
 * reports its current position to the adapter, which raises TaxFiledDocumentCliked with the
 * document at that position. The fragment subscribes to this event to request the download.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;
using Java.Lang;
using System.Collections.Generic;
using String = System.String;

namespace DRADETO.Droid.UI.Features.TaxesFiledDetail
{
    public class TaxesFiledDetailDocumentsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the list item whose download button was tapped. When nothing is subscribed,
        /// a tap does nothing.
        /// </summary>
        public event EventHandler<TaxFiledDocument> TaxFiledDocumentCliked;

        /// <summary>
        /// Holds the caller's list by reference. ItemCount and the click lookup both read this same
        /// list.
        /// </summary>
        List<TaxFiledDocument> data;

        public TaxesFiledDetailDocumentsAdapter(List<TaxFiledDocument> data)
        {
            this.data = data;
        }

        public override int ItemCount { get { return this.data.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var baseHolder = holder as TaxesFiledDocumentViewHolder;
            var item = data[position];

            baseHolder.documentDateText.Text = item.GetGenerationDate();
            baseHolder.documentDescriptionText.Text = item.DocumentType;

            baseHolder.documentDateTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Documentation.Date.Text");
            baseHolder.documentDescriptionTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Documentation.Type.Text");

            baseHolder.debtDocumentDownloadButon.ContentDescription = LocalizationExtension.GetLocalizedString("TaxesField.TaxDocumentDownloadButton.AccessibilityText");

            // Builds the description's accessibility text from a localized template. The arguments
            // are the document type, the 1-based row number and the total count. For example, the
            // third of five rows passes "3" and "5".
            baseHolder.documentDescriptionText.ContentDescription =  String.Format(LocalizationExtension.GetLocalizedString("TaxesField.DescriptionValue.AccessibilityText"),item.DocumentType,(position + 1).ToString(),ItemCount.ToString());


        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflates with attachToRoot false because the RecyclerView attaches the row itself.
            // Passes TaxFiledDocumentActionClick as the row's click callback.
            return new TaxesFiledDocumentViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_tax_filed_document_select, parent, false),
                                                   TaxFiledDocumentActionClick);
        }

        /// <summary>
        /// Turns a row position back into its document. The position must still be a valid index
        /// into the list.
        /// </summary>
        void TaxFiledDocumentActionClick(int position)
        {
            TaxFiledDocumentCliked?.Invoke(this, data[position]);
        }

        /// <summary>
        /// Looks up the row's child views once, when the holder is created, so that binding only
        /// sets their text.
        /// </summary>
        private class TaxesFiledDocumentViewHolder : RecyclerView.ViewHolder
        {
            public readonly LinearLayout cellView;
            public readonly TextView documentDateTitle;
            public readonly TextView documentDateText;
            public readonly TextView documentDescriptionTitle;
            public readonly TextView documentDescriptionText;
            public readonly ImageButton debtDocumentDownloadButon;
     

            public TaxesFiledDocumentViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                cellView = itemView.FindViewById<LinearLayout>(Resource.Id.cellView);
                documentDateTitle = itemView.FindViewById<TextView>(Resource.Id.documentDateTitle);
                documentDateText = itemView.FindViewById<TextView>(Resource.Id.documentDateText);
                documentDescriptionTitle = itemView.FindViewById<TextView>(Resource.Id.documentDescriptionTitle);
                documentDescriptionText = itemView.FindViewById<TextView>(Resource.Id.documentDescriptionText);
                debtDocumentDownloadButon = itemView.FindViewById<ImageButton>(Resource.Id.debtDocumentSowButon);

                // LayoutPosition is read at click time, not at construction. A recycled holder
                // therefore reports the row it currently shows.
                debtDocumentDownloadButon.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
    }
}
