/*
 * Screen where the user types a reference and asks the presenter for its CSV. It wires back, clean
 * and check to presenter calls or local edits, and fills every label and spoken description from
 * localization keys. As the CSVUI view it shows dialogs the presenter requests: ShowDialog passes
 * them straight through, while ShowCSVNotSupported first resolves the description key and inserts
 * a base URL into it.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.CSV;
using Presentation.UI.Base;

namespace DRADETO.Droid.UI.Features.CSV
{
    public class CSVFragment : DRADETOBaseFragment<CSVPresenter>,
        CSVUI
    {
        TextView title;
        TextView description;
        TextView referenceLabel;
        EditText referenceText;
        ImageView backImage;
        Button cleanButton;
        Button checkButton;

        internal static CSVFragment NewInstance()
        {
            return new CSVFragment();
        }

        /// <summary>
        /// The presenter needs this back-reference before it can call ShowDialog or
        /// ShowCSVNotSupported on this fragment.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.csv_view;
        }

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.titleText);
            description = view.FindViewById<TextView>(Resource.Id.descriptionText);
            referenceLabel = view.FindViewById<TextView>(Resource.Id.referenceLabel);
            referenceText = view.FindViewById<EditText>(Resource.Id.referenceText);
            cleanButton = view.FindViewById<Button>(Resource.Id.cleanButton);
            checkButton = view.FindViewById<Button>(Resource.Id.checkButton);
            backImage = view.FindViewById<ImageView>(Resource.Id.backImage);

            // Check sends the field text exactly as typed, so spaces and an empty string reach
            // GetCSV unchanged; Clean never involves the presenter.
            backImage.Click += (sender, e) => presenter.BackClicked();
            cleanButton.Click += (sender, e) => CleanText();
            checkButton.Click += (sender, e) => presenter.GetCSV(referenceText.Text);

            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "CSV.Title.Text".GetLocalizedString();
            description.Text = "CSV.Description.Text".GetLocalizedString();
            referenceLabel.Text = "CSV.ReferenceLabel.Text".GetLocalizedString();
            cleanButton.Text = "CSV.CleanButton.Text".GetLocalizedString();
            checkButton.Text = "CSV.CheckButton.Text".GetLocalizedString();

            // The spoken back label is the localized PreviousViewKey, set through
            // SetPreviousViewKey, followed by one space and the localized back phrase.
            backImage.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            cleanButton.ContentDescription = "CSV.CleanButton.AccesibilityText".GetLocalizedString();
            checkButton.ContentDescription = "CSV.CheckButton.AccesibilityText".GetLocalizedString();
            referenceText.ContentDescription = "CSV.ReferenceLabel.AccessibilityText".GetLocalizedString();
        }

        void CleanText()
        {
            // Only the field is cleared; the presenter is not told.
            referenceText.Text = "";
        }

        public void ShowDialog(string title, string description, string btnTitle, System.Action btnAction, DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        public void ShowCSVNotSupported(string title, string description, string btnTitle, System.Action btnAction, string calvolorBaseUrl)
        {
            // Unlike title and btnTitle, description arrives as a localization key; its
            // translation needs a {0} slot for calvolorBaseUrl, or the URL is dropped, and a slot
            // such as {1} makes string.Format throw.
            var newDescription = string.Format(description.GetLocalizedString(), calvolorBaseUrl);
            this.CreateAndShowSimpleDialog(title, newDescription, btnTitle, btnAction, DialogType.Link);
        }
    }
}
