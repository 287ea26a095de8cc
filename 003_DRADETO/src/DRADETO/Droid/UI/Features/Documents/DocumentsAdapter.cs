/*
 * One row per saved document: its name and date; a tap raises DocumentClicked, the delete button
 * DeleteClicked.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Documents;

namespace DRADETO.Droid.UI.Features.Documents
{
    /// <summary>
    /// Listeners receive the Document object of the tapped row, never its position. The list is the
    /// caller's own, read on each count and bind.
    /// </summary>
    public class DocumentsAdapter : RecyclerView.Adapter
    {
        private readonly List<Document> documents;

        public event EventHandler<Document> DocumentClicked;
        public event EventHandler<Document> DeleteClicked;

        public DocumentsAdapter(List<Document> documents)
        {
            this.documents = documents;
        }

        public override int ItemCount => documents.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false: the RecyclerView adds the row itself.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_document, parent, false);
            return new DocumentViewHolder(view);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // There is only one view type, so this cast always matches OnCreateViewHolder.
            var documentHolder = (DocumentViewHolder)holder;
            var document = documents[position];

            documentHolder.name.Text = document.Name;
            // The date is displayed exactly as the Document holds it; no formatting happens here.
            documentHolder.date.Text = document.Date;
            // Gives the icon-only delete button a spoken label.
            documentHolder.deleteButton.ContentDescription = "MyDocuments.Delete.AccessibilityText".GetLocalizedString();

            // Each handler captures this row's document, so the event carries the document that
            // was bound here.
            documentHolder.ItemView.Click += (o, e) => DocumentClicked?.Invoke(this, document);
            documentHolder.deleteButton.Click += (o, e) => DeleteClicked?.Invoke(this, document);
        }

        /// <summary>
        /// Looks up the row's views once, when the holder is created.
        /// </summary>
        private class DocumentViewHolder : RecyclerView.ViewHolder
        {
            public TextView name;
            public TextView date;
            public ImageButton deleteButton;

            public DocumentViewHolder(View itemView) : base(itemView)
            {
                name = itemView.FindViewById<TextView>(Resource.Id.document_name);
                date = itemView.FindViewById<TextView>(Resource.Id.document_date);
                deleteButton = itemView.FindViewById<ImageButton>(Resource.Id.document_delete);
            }
        }
    }
}
