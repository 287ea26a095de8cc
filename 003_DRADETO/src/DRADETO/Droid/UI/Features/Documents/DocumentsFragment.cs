/*
 * The documents saved on the device: a list where a tap opens a document in the PDF viewer and
 * its delete button asks to delete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Documents;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Documents;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Droid.UI.Features.Documents
{
    /// <summary>
    /// The presenter drives this view through DocumentsUI. It fills the list with SetDocuments and
    /// shows notices or delete confirmations with the dialog methods. The back button, row taps and
    /// delete taps all go back to the presenter.
    /// </summary>
    public class DocumentsFragment : DRADETOBaseFragment<DocumentsPresenter>, DocumentsUI
    {
        private ImageButton buttonBack;
        private TextView title;
        private RecyclerView recyclerView;

        internal static DocumentsFragment NewInstance()
        {
            return new DocumentsFragment();
        }

        /// <summary>
        /// Makes this fragment the presenter's view, so the presenter's DocumentsUI calls land
        /// here.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_documents;
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            title = view.FindViewById<TextView>(Resource.Id.textHeader);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.documents_list);

            // A vertical list; without a layout manager the RecyclerView would lay out no rows.
            recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            buttonBack.Click += (o, e) => presenter.BackClicked();
            // Marks the header as an accessibility heading, so screen readers can jump to it.
            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "MyDocuments.Title".GetLocalizedString();
            // The back button is read as the previous screen's title, then a space, then the back
            // text. For example, a title "X" and the back text "Back" give "X Back".
            buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }

        public void SetDocuments(IEnumerable<Document> list)
        {
            // Each call builds a new adapter, and it replaces the old one. ToList copies the
            // sequence, so the list shows exactly these documents; later changes to the source
            // don't show, and null gives an empty list.
            var adapter = new DocumentsAdapter(list?.ToList() ?? new List<Document>());
            // Both taps hand the whole Document to the presenter, which chooses what follows.
            adapter.DocumentClicked += (o, document) => presenter.OpenViewDocument(document);
            adapter.DeleteClicked += (o, document) => presenter.DeleteDocument(document);
            recyclerView.SetAdapter(adapter);
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        public void ShowDeleteDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DialogType type)
        {
            // The delete confirmation reuses the base fragment's two-button exit dialog, with the
            // confirm and cancel labels as passed.
            ShowExitDialog(title, description, btnTitle, btnCancel, btnAction, type);
        }
    }
}
