/*
 * Shows one filed tax in two tabs: a detail tab with labelled fields and a documentation tab
 * listing downloadable documents. NewInstance stores the header code and description. AssingViews
 * looks up every view, wires the back button, the tab switching and the subjects dropdown, then
 * asks the presenter to load the filing. The presenter answers through SetTaxFiledDetail, which
 * fills each field with a "no information" fallback and picks the single-subject or
 * multiple-subjects layout. It also builds the documents adapter, whose clicks ask the presenter
 * for a download. ApplyTranslates sets all static labels from localization keys.
 */
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Text;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Documents;
using DRADETO.Presentation.UI.Features.TaxesFiledDetail;
using Google.Android.Material.Tabs;
using Java.Lang;
using Log = Android.Util.Log;
using static Android.Provider.OpenableColumns;

namespace DRADETO.Droid.UI.Features.TaxesFiledDetail
{
    public class TaxesFiledDetailFragment : DRADETOBaseFragment<TaxesFiledDetailPresenter>, TaxesFiledDetailUI
    {


        ImageButton backBtn;
    
        TextView headerTitle;

        //Tab1

        TabLayout tabLayout;

        ScrollView detailView;

        TextView taxFiledName;
        LinearLayout taxFiledStatusTag;
        TextView taxFiledStatus;

        TextView dateTitle;
        TextView dateText;

        TextView receiptNumberTitle;
        TextView receiptNumberText;

        TextView exerciseTitle;
        TextView exerciseText;

        TextView importTitle;
        TextView importText;

        TextView accrualDateTitle;
        TextView accrualDateText;

        TextView modelTitle;
        TextView modelText;

        TextView officeTitle;
        TextView officeText;

        TextView competentOfficeTitle;
        TextView competentOfficeText;

        TextView complementTitle;
        TextView complementText;

        TextView originalReceiptNumberTitle;
        TextView originalReceiptNumberText;

        //Multiple subjects

        TextView subjectNifTitle;
        TextView subjectNifText;

        TextView subjectNameTitle;
        TextView subjectNameText;

        LinearLayout multipleSubjectsView;
        TextView multipleSubjectsTitle;
        ImageButton dropdownMultipleSubject;
        RecyclerView recyclerMultipleSubjects;

        /// <summary>
        /// Tracks whether the subjects list is expanded. It starts false, matching the Gone
        /// visibility that AssingViews gives the list.
        /// </summary>
        bool isMultipleSubjectsVisible;


        TextView presenterNifTitle;
        TextView presenterNifText;

        TextView presenterNameTitle;
        TextView presenterNameText;

        TextView taxTitle;
        TextView taxText;

        //Tab2

        LinearLayout documentationView;
        LinearLayout noDocumentationView;
        TextView noDocumentsText;
        RecyclerView recyclerDocuments;


        TaxesFiledDetailSubjectsAdapter adapterSubjects;
        TaxesFiledDetailDocumentsAdapter adapterDocuments;


        /// <summary>
        /// Set only by NewInstance. It is sent to the presenter in AssingViews to load the detail.
        /// </summary>
        string taxFiledHeaderCode;
        /// <summary>
        /// Used as the tax name on screen, in the back button's accessibility label, and when
        /// opening a complementary filing.
        /// </summary>
        string taxDescription;
        /// <summary>
        /// The most recent detail handed over by the presenter through SetTaxFiledDetail.
        /// </summary>
        TaxFiledDetail taxDetail;


        public static TaxesFiledDetailFragment NewInstance(string taxFiledHeaderCode, string taxDescription)
        {
            var fragment = new TaxesFiledDetailFragment();
            fragment.taxFiledHeaderCode = taxFiledHeaderCode;
            fragment.taxDescription = taxDescription;

            return fragment;
        }

        /// <summary>
        /// Links the presenter back to this fragment, so it can call SetTaxFiledDetail and
        /// ShowDialog on it.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_taxes_filed_detail;
        }

        protected override void AssingViews(View view)
        {
            backBtn = view.FindViewById<ImageButton>(Resource.Id.btnBack);
            headerTitle = view.FindViewById<TextView>(Resource.Id.headerTitle);

            //Tab1
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

            detailView = view.FindViewById<ScrollView>(Resource.Id.detailView);

            taxFiledName = view.FindViewById<TextView>(Resource.Id.taxFiledName);
            taxFiledStatusTag = view.FindViewById<LinearLayout>(Resource.Id.taxFiledStatusTag);
            taxFiledStatus = view.FindViewById<TextView>(Resource.Id.taxFiledStatus);

            dateTitle = view.FindViewById<TextView>(Resource.Id.dateTitle);
            dateText = view.FindViewById<TextView>(Resource.Id.dateText);

            receiptNumberTitle = view.FindViewById<TextView>(Resource.Id.receiptNumberTitle);
            receiptNumberText = view.FindViewById<TextView>(Resource.Id.receiptNumberText);

            exerciseTitle = view.FindViewById<TextView>(Resource.Id.exerciseTitle);
            exerciseText = view.FindViewById<TextView>(Resource.Id.exerciseText);

            importTitle = view.FindViewById<TextView>(Resource.Id.importTitle);
            importText = view.FindViewById<TextView>(Resource.Id.importText);

            accrualDateTitle = view.FindViewById<TextView>(Resource.Id.accrualDateTitle);
            accrualDateText = view.FindViewById<TextView>(Resource.Id.accrualDateText);

            modelTitle = view.FindViewById<TextView>(Resource.Id.modelTitle);
            modelText = view.FindViewById<TextView>(Resource.Id.modelText);

            officeTitle = view.FindViewById<TextView>(Resource.Id.officeTitle);
            officeText = view.FindViewById<TextView>(Resource.Id.officeText);

            competentOfficeTitle = view.FindViewById<TextView>(Resource.Id.competentOfficeTitle);
            competentOfficeText = view.FindViewById<TextView>(Resource.Id.competentOfficeText);

            complementTitle = view.FindViewById<TextView>(Resource.Id.complementTitle);
            complementText = view.FindViewById<TextView>(Resource.Id.complementText);

            originalReceiptNumberTitle = view.FindViewById<TextView>(Resource.Id.originalReceiptNumberTitle);
            originalReceiptNumberText = view.FindViewById<TextView>(Resource.Id.originalReceiptNumberText);

            subjectNifTitle = view.FindViewById<TextView>(Resource.Id.subjectNifTitle);
            subjectNifText = view.FindViewById<TextView>(Resource.Id.subjectNifText);

            subjectNameTitle = view.FindViewById<TextView>(Resource.Id.subjectNameTitle);
            subjectNameText = view.FindViewById<TextView>(Resource.Id.subjectNameText);

            multipleSubjectsView = view.FindViewById<LinearLayout>(Resource.Id.multipleSubjectsView);
            multipleSubjectsTitle = view.FindViewById<TextView>(Resource.Id.multipleSubjectsTitle);
            dropdownMultipleSubject = view.FindViewById<ImageButton>(Resource.Id.dropdownMultipleSubject);
            recyclerMultipleSubjects = view.FindViewById<RecyclerView>(Resource.Id.recyclerMultipleSubjects);


            presenterNifTitle = view.FindViewById<TextView>(Resource.Id.presenterNifTitle);
            presenterNifText = view.FindViewById<TextView>(Resource.Id.presenterNifText);

            presenterNameTitle = view.FindViewById<TextView>(Resource.Id.presenterNameTitle);
            presenterNameText = view.FindViewById<TextView>(Resource.Id.presenterNameText);

            taxTitle = view.FindViewById<TextView>(Resource.Id.taxTitle);
            taxText = view.FindViewById<TextView>(Resource.Id.taxText);

            //Tab2

            documentationView = view.FindViewById<LinearLayout>(Resource.Id.documentartionView);
            noDocumentationView = view.FindViewById<LinearLayout>(Resource.Id.noDocumentationView);
            noDocumentsText = view.FindViewById<TextView>(Resource.Id.noDocumentsText);
            recyclerDocuments = view.FindViewById<RecyclerView>(Resource.Id.recyclerDocuments);

            // The subjects list starts collapsed, and the documentation container and documents
            // list start hidden. This leaves the detail tab showing until a tab is switched or
            // data arrives.
            recyclerMultipleSubjects.SetLayoutManager(new LinearLayoutManager(Context));
            recyclerMultipleSubjects.Visibility = ViewStates.Gone;

            recyclerDocuments.SetLayoutManager(new LinearLayoutManager(Context));
            documentationView.Visibility = ViewStates.Gone;
            recyclerDocuments.Visibility = ViewStates.Gone;

            backBtn.Click += (o, e) => presenter.BackClicked();

            // Tab position 0 shows the detail view and position 1 shows the documentation. Any
            // other position is ignored. TabSelected fires only when the selection changes.
            tabLayout.TabSelected += (o, e) =>
                {
                    switch(e.Tab.Position)
                    {
                        case 0: DetailTabClicked()
                            ; break;

                        case 1: DocumentationTabClicked(); break;
                    }
                };


            // Each tap flips the expanded flag. It shows or hides the subjects list and swaps the
            // arrow icon to match.
            dropdownMultipleSubject.Click += (o, e) =>
                {
                    
                    if (isMultipleSubjectsVisible)
                    {
                        recyclerMultipleSubjects.Visibility = ViewStates.Gone;
                        isMultipleSubjectsVisible = false;
                        dropdownMultipleSubject.SetImageResource(Resource.Drawable.icn_dropdown_arrow_down);
                    }else
                    {
                        recyclerMultipleSubjects.Visibility = ViewStates.Visible;
                        isMultipleSubjectsVisible = true;
                        dropdownMultipleSubject.SetImageResource(Resource.Drawable.icn_dropdown_arrow_up);
                    }
                };

         
            headerTitle.SetAccessibilityHeadingApi(true);
            // Comes after every lookup and handler, so all views exist by the time the presenter
            // answers with SetTaxFiledDetail.
            presenter.SetTaxFiled(taxFiledHeaderCode);

        }

        /// <summary>
        /// The layout must define at least two tabs, since tabs 0 and 1 are fetched directly.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            headerTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Title.Text");
            tabLayout.GetTabAt(0).SetText(LocalizationExtension.GetLocalizedString("TaxesFiledDetail.DetailTab.Text"));
            tabLayout.GetTabAt(1).SetText(LocalizationExtension.GetLocalizedString("TaxesFiledDetail.DocumentationTab.Text"));

            dateTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Date.Text");
            receiptNumberTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.ReceiptNumber.Text");
            exerciseTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Exercise.Text");
            importTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Import.Text");
            accrualDateTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.AccrualDate.Text");
            modelTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Model.Text");
            officeTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Office.Text");
            competentOfficeTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.CompetentOffice.Text");
            complementTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Complement.Text");
            originalReceiptNumberTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.OriginalReceiptNumber.Text");
            subjectNifTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.SubjectNif.Text");
            subjectNameTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.SubjectName.Text");
            multipleSubjectsTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.MultipleSubjects.Title.Text");
            presenterNifTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.PresenterNif.Text");
            presenterNameTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.PresenterName.Text");
            taxTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Tax.Text");
            

            noDocumentsText.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.Documentation.NoDocuments.Text");
        }

        /// <summary>
        /// Fills every detail field from the received data. Empty or null values show the localized
        /// "no information" text in place of the value.
        /// </summary>
        public void SetTaxFiledDetail(TaxFiledDetail taxFiledDetail)
        {
            this.taxDetail = taxFiledDetail;

            // The name comes from the description passed to NewInstance, not from the detail
            // object.
            taxFiledName.Text = taxDescription;

            taxFiledStatus.Text = !string.IsNullOrEmpty(taxDetail.SelfAssesmentStatusCodeDefinition) ? taxDetail.SelfAssesmentStatusCodeDefinition : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            dateText.Text = taxDetail.FiledDate.HasValue ? taxDetail.GetFiledDateWithFormat : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            receiptNumberText.Text = !string.IsNullOrEmpty(taxDetail.ProofNumber) ? taxDetail.ProofNumber : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            // When a period code is present and is not "23", the exercise shows the year and the
            // period definition. For example, year "2021" with definition "X" gives "2021 / X". A
            // code of "23", or an empty code, shows only the year.
            if(!string.IsNullOrEmpty(taxDetail.PeriodCode) && taxDetail.PeriodCode != "23")
            {
                exerciseText.Text = taxDetail.Year + " / " + taxDetail.PeriodDefinition;
            }
            else
            {
                exerciseText.Text = taxDetail.Year;
            }

            // The total is always formatted as currency and has no "no information" fallback.
            importText.Text = DRADETO.Domain.Utils.Utils.ToCurrencyString(taxDetail.Total);

            accrualDateText.Text = taxDetail.MeritDate.HasValue ? taxDetail.GetMeritDateWithFormat : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            modelText.Text = !string.IsNullOrEmpty(taxDetail.OriginalModelCode) ? taxDetail.OriginalModelCode : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            officeText.Text = !string.IsNullOrEmpty(taxDetail.OfficeDefinition) ? taxDetail.OfficeDefinition : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            competentOfficeText.Text = !string.IsNullOrEmpty(taxDetail.CompetentOfficeDefinition) ? taxDetail.CompetentOfficeDefinition : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            // The ComplementaryCheck value becomes part of the localization key. For example, "NO"
            // looks up "TaxesFileDetail.Complementary.NO.Text".
            complementText.Text = !string.IsNullOrEmpty(taxDetail.ComplementaryCheck) ? LocalizationExtension.GetLocalizedString($"TaxesFileDetail.Complementary.{taxDetail.ComplementaryCheck}.Text") : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            presenterNameText.Text = (taxDetail.FilerPerson != null && !string.IsNullOrEmpty(taxDetail.FilerPerson.Name)) ? taxDetail.FilerPerson.Name : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            presenterNifText.Text = (taxDetail.FilerPerson != null && !string.IsNullOrEmpty(taxDetail.FilerPerson.NIF)) ? taxDetail.FilerPerson.NIF : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");

            taxText.Text = !string.IsNullOrEmpty(taxDetail.OriginalFeeCode) ? taxDetail.OriginalFeeCode : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");


            backBtn.ContentDescription = taxDescription + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");


            // Only the exact value "NO" hides the original receipt number row. Any other value,
            // including empty, keeps the row visible.
            if (taxDetail.ComplementaryCheck == "NO")
            {
                originalReceiptNumberTitle.Visibility = ViewStates.Gone;
                originalReceiptNumberText.Visibility = ViewStates.Gone;
            }
            else
            {
                // With a complementary entity id, the complete proof number is shown underlined
                // and in a link colour, and becomes tappable. A tap asks the presenter to open
                // that complementary filing under the same description. Without the id, the number
                // is shown as plain text or falls back to "no information".
                if (!string.IsNullOrEmpty(taxDetail.EntityDetailIdComplementary))
                {
                    originalReceiptNumberText.TextFormatted = HtmlCompat.FromHtml($"<u>{taxDetail.CompleteProofNumber}</u>", HtmlCompat.FromHtmlModeLegacy);
                    originalReceiptNumberText.SetTextColor(Android.Graphics.Color.ParseColor("#106bc4"));
                    originalReceiptNumberText.Clickable = true;

                    originalReceiptNumberText.Click += (o, e) => presenter.ProccessComplementaryTaxFiled(taxFiledDetail.EntityDetailIdComplementary,taxDescription);

                }else
                {
                    originalReceiptNumberText.Text = !string.IsNullOrEmpty(taxDetail.CompleteProofNumber) ? taxDetail.CompleteProofNumber : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");
                }

            }

            // With more than one passive subject, the single name and NIF rows are hidden. The
            // subjects then appear in the expandable list instead.
            if (taxDetail.PassiveFilerPerson.Count() > 1)
            {
                subjectNameTitle.Visibility = ViewStates.Gone;
                subjectNameText.Visibility = ViewStates.Gone;
                subjectNifTitle.Visibility = ViewStates.Gone;
                subjectNifText.Visibility = ViewStates.Gone;

                adapterSubjects = new TaxesFiledDetailSubjectsAdapter(taxDetail.PassiveFilerPerson.ToList());
                recyclerMultipleSubjects.SetAdapter(adapterSubjects);
            }else
            {
                // With zero or one subject, the multiple-subjects section is hidden. The first
                // subject fills the single rows. An empty list shows "no information" for both the
                // name and the NIF.
                multipleSubjectsView.Visibility = ViewStates.Gone;

                var firstSubject = taxDetail.PassiveFilerPerson.FirstOrDefault();
                subjectNameText.Text = (firstSubject != null && !string.IsNullOrEmpty(firstSubject.Name)) ? firstSubject.Name : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");
                subjectNifText.Text = (firstSubject != null && !string.IsNullOrEmpty(firstSubject.NIF)) ? firstSubject.NIF : LocalizationExtension.GetLocalizedString("TaxesFiledDetail.NoInformation.Text");
            }

            // When there are documents, the list replaces the empty-state view. Each tap requests
            // a download by the tapped document's PadocManagerId. With no documents, only the
            // empty-state view shows.
            if (taxDetail.Documents.Any())
            {
                recyclerDocuments.Visibility = ViewStates.Visible;
                noDocumentationView.Visibility = ViewStates.Gone;

                adapterDocuments = new TaxesFiledDetailDocumentsAdapter(taxDetail.Documents.ToList());
                adapterDocuments.TaxFiledDocumentCliked += (o, e) => presenter.DownloadDetailDocument(e.PadocManagerId);
                recyclerDocuments.SetAdapter(adapterDocuments);
            }else
            {
                recyclerDocuments.Visibility = ViewStates.Gone;
                noDocumentationView.Visibility = ViewStates.Visible;
            }

            //On each global layout the subjects list is sized to the measured height of all its items
            recyclerMultipleSubjects.ViewTreeObserver.GlobalLayout += (object sender, EventArgs e) =>
            {
                // No adapter is set in the single-subject case, so the handler returns without
                // resizing.
                var adapter = recyclerMultipleSubjects.GetAdapter();
                if (adapter == null)
                {
                    return;
                }

                
                var totalHeight = 0;
                // Creates and binds a throwaway holder for every item. Each holder is measured at
                // the list's exact width with an unspecified height. The heights are summed and
                // the padding added. For example, three rows of 60 px with 8 px top and bottom
                // padding give a height of 196.
                for (int i = 0; i < adapter.ItemCount; i++)
                {
                    // The cast relies on TaxesFiledSubjectsViewHolder being public in the subjects
                    // adapter. The adapter's own OnBindViewHolder then fills the holder.
                    var item = adapter.CreateViewHolder(recyclerMultipleSubjects, adapter.GetItemViewType(i)) as TaxesFiledDetailSubjectsAdapter.TaxesFiledSubjectsViewHolder;

                    adapter.OnBindViewHolder(item, i);
                    item.ItemView.Measure(
                        View.MeasureSpec.MakeMeasureSpec(recyclerMultipleSubjects.Width, MeasureSpecMode.Exactly),
                        View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));

                    totalHeight += item.ItemView.MeasuredHeight;
                }

                var layoutParams = recyclerMultipleSubjects.LayoutParameters;
                layoutParams.Height = totalHeight + recyclerMultipleSubjects.PaddingTop + recyclerMultipleSubjects.PaddingBottom;
                recyclerMultipleSubjects.LayoutParameters = layoutParams;

            };

            // The status tag always gets the same background and text colour, whatever the status
            // value.
            taxFiledStatusTag.SetBackgroundResource(Resource.Drawable.tag_state_1);
            taxFiledStatus.SetTextColor(Android.Graphics.Color.ParseColor("#006125"));
        }

        /// <summary>
        /// Shows the detail scroll view and hides the documentation container. The documents list
        /// inside keeps the visibility that SetTaxFiledDetail gave it.
        /// </summary>
        void DetailTabClicked()
        {
            detailView.Visibility = ViewStates.Visible;
            documentationView.Visibility = ViewStates.Gone;
        }

        void DocumentationTabClicked()
        {
            detailView.Visibility = ViewStates.Gone;
            documentationView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Lets the presenter show a simple dialog. The call is forwarded to
        /// CreateAndShowSimpleDialog with the same arguments.
        /// </summary>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DRADETO.Domain.DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

    }
}
