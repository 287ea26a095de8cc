/*
 * Chooses how to find the debt to pay: scanning its code, writing its reference, or the help on
 * where to find them.
 */
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Pay;

namespace DRADETO.Droid.UI.Features.Pay
{
    /// <summary>
    /// Implements PayManualModeUI, which adds no members: each of the four buttons only forwards to
    /// a PayManualModePresenter method, and the fragment keeps no state beyond its view references.
    /// </summary>
    public class PayManualModeFragment : DRADETOBaseFragment<PayManualModePresenter>, PayManualModeUI
    {
        private ImageButton buttonBack;
        private TextView title;
        private Button scanButton;
        private Button writeButton;
        private Button helpButton;

        internal static PayManualModeFragment NewInstance()
        {
            // No arguments are set here; PayManualModeActivity passes the previous screen's key
            // right after calling this, before it returns the fragment.
            return new PayManualModeFragment();
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_pay_manual_mode;
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            // PayConfirmationFragment looks up the same buttonBack and textHeader ids, so both
            // screens' layouts carry these header views.
            title = view.FindViewById<TextView>(Resource.Id.textHeader);
            scanButton = view.FindViewById<Button>(Resource.Id.pay_manual_scan_button);
            writeButton = view.FindViewById<Button>(Resource.Id.pay_manual_write_button);
            helpButton = view.FindViewById<Button>(Resource.Id.pay_manual_help_button);

            buttonBack.Click += (o, e) => presenter.BackClicked();
            scanButton.Click += (o, e) => presenter.ScanClicked();
            writeButton.Click += (o, e) => presenter.WriteClicked();
            helpButton.Click += (o, e) => presenter.HelpClicked();

            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "ManualMode.Title".GetLocalizedString();
            scanButton.Text = "ManualMode.ScanButton.Text".GetLocalizedString();
            writeButton.Text = "ManualMode.WriteButton.Text".GetLocalizedString();
            helpButton.Text = "ManualMode.HelpButton.Text".GetLocalizedString();
            // PreviousViewKey is itself a localization key, so the description is its localized
            // text followed by the localized back phrase, joined by one space; the key must be set
            // before ApplyTranslates runs.
            buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }
    }
}
