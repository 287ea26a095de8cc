/*
 * Shows an informational screen about a telephone number with a call button, backed by
 * Telephone012Presenter. The overridden hooks give the base fragment the presenter's view, the
 * layout, the view wiring and the localised texts. Tapping call does not dial at once; it opens a
 * dialog with a custom content view whose continue button asks the presenter to open the phone and
 * whose cancel button dismisses the dialog. The back button is forwarded to the presenter.
 */
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using DRADETO.Domain;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Domain.Localization;
using DRADETO.Presentation.UI.Features.Telephone012;
using Presentation.UI.Base;
using static DRADETO.Domain.DomainConstants;
using Android.Text;

namespace DRADETO.Droid.UI.Features.Telephone012
{
    public class Telephone012Fragment : DRADETOBaseFragment<Telephone012Presenter>, Telephone012UI
    {
        private ImageView backBtn;
        private TextView telephone012Title;
        private TextView telephone012Text;
        private Button call012Btn;

        internal static Telephone012Fragment NewInstance()
        {
            return new Telephone012Fragment();
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_telephone012;
        }

        /// <summary>
        /// Finds the views in the inflated layout and attaches all click handlers; the call handler
        /// builds its dialog only when tapped.
        /// </summary>
        protected override void AssingViews(View view)
        {
            backBtn = view.FindViewById<ImageView>(Resource.Id.back_button);
            telephone012Title = view.FindViewById<TextView>(Resource.Id.textview_title);
            telephone012Text = view.FindViewById<TextView>(Resource.Id.textview_second);
            call012Btn = view.FindViewById<Button>(Resource.Id.button_accept);

            backBtn.Click += (o, e) =>
            {
                presenter.GoBackBtnClicked();
            };

            call012Btn.Click += (o, e) =>
            {
                // A new dialog and content view are built on every tap, so each carries its own
                // handlers and freshly localised texts.
                var dialog = new BaseErrorDialog(DialogType.Telephone012, "Telephone012.InfoDialog.Title", null, false, false);
                // Inflated without a parent because the view is handed to the dialog through
                // SetContent rather than attached here.
                View viewDialog = LayoutInflater.Inflate(Resource.Layout.fragment_telephone012_calldialog, null); ;

                TextView description = viewDialog.FindViewById<TextView>(Resource.Id.description);
                Button continueBtn = viewDialog.FindViewById<Button>(Resource.Id.continueButton);
                Button cencelBtn = viewDialog.FindViewById<Button>(Resource.Id.cancelButton);

                // Continue only calls the presenter; this handler does not dismiss the dialog.
                continueBtn.Click += (o, e) =>
                {
                    presenter.openPhone();
                };

                cencelBtn.Click += (o, e) =>
                {
                    dialog.Dismiss();
                };

                description.Text = LocalizationExtension.GetLocalizedString("Telephone012.InfoDialog.Content");
                continueBtn.Text = LocalizationExtension.GetLocalizedString("Telephone012.InfoDialog.ContinueButton.Text");
                cencelBtn.Text = LocalizationExtension.GetLocalizedString("Telephone012.InfoDialog.CancelButton.Text");

                dialog.SetContent(viewDialog);

                // The dialog is shown through a new fragment transaction under the tag
                // dialog_error.
                var fragmentTransaction = FragmentManager.BeginTransaction();
                dialog.Show(fragmentTransaction, "dialog_error");
            };

            // Lets screen readers announce the title as a heading.
            telephone012Title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            telephone012Title.Text = LocalizationExtension.GetLocalizedString("Telephone012.Title.Text");
            // The description may contain HTML links; LinkMovementMethod is what makes them
            // respond to taps.
            telephone012Text.TextFormatted = HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString("Telephone012.Description.Text"), HtmlCompat.FromHtmlModeCompact);
            telephone012Text.MovementMethod = LinkMovementMethod.Instance;

            call012Btn.Text = LocalizationExtension.GetLocalizedString("Telephone012.CallBtn.Text");

            // The back button is spoken as the localised previous-screen name followed by the
            // generic back text, using the PreviousViewKey taken from the activity's Intent.
            backBtn.ContentDescription = LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            call012Btn.ContentDescription = LocalizationExtension.GetLocalizedString("Telephone012.CallBtn.AccesibilityText");
        }
    }
}
