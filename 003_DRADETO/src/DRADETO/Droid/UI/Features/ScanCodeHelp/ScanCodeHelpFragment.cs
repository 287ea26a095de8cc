/*
 * Explains how to find a payment code, then reads a barcode, QR code or link with the camera and
 * passes the decoded payment data to the presenter. A type string given to NewInstace sets the
 * mode. The mode picks images and texts in AssingViews and ApplyTranslates, the presenter call of
 * the main button and the overlay title. CaptureCode requests camera and flashlight permissions,
 * and once they are granted LaunchuCaptureCode opens a continuous scanner with a custom overlay.
 * Each result is checked against a URL form and three fixed-length barcode layouts; a match calls
 * presenter.CodeCaptured and cancels the scanner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using global::ZXing;
using ZXingNet;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.PayDebtHelp;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.ScanCodeHelp;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Droid.UI.Features.ScanCodeHelp
{
    public class ScanCodeHelpFragment : DRADETOBaseFragment<ScanCodeHelpPresenter>, ScanCodeHelpUI
    {


        /// <summary>
        /// Requested together by CaptureCode; the scanner starts only when the permission dialog
        /// returns true.
        /// </summary>
        private readonly string[] _requestPermissions = new string[]{
            "android.permission.CAMERA", "android.permission.FLASHLIGHT"
        };


        private ImageView buttonBack;
        private TextView title;
        private TextView barCodeDescription;
        private TextView qrCodeDescription;
        private ImageView helpImage1;
        private ImageView helpImage2;
        private Button buttonScan;

        /// <summary>
        /// Mode that selects images, texts, the main button's action and the overlay title
        /// throughout this fragment.
        /// </summary>
        private PayDebtType payHelpType;

        public void SetType(string type)
        {
            // Any string other than "Scan" or "Manual" leaves payHelpType unchanged.
            switch (type)
            {
                case "Scan":
                    payHelpType = PayDebtType.ScanMode;
                    break;
                case "Manual":
                    payHelpType = PayDebtType.ManualMode;
                    break;
            }
        }

        internal static ScanCodeHelpFragment NewInstace(string type)
        {
            ScanCodeHelpFragment fragment = new ScanCodeHelpFragment();
            // The mode is set right after construction, so it is already there when the views are
            // bound.
            fragment.SetType(type);
            return fragment;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_scanCodeHelp;
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageView>(Resource.Id.backButtonScanCode);
            title = view.FindViewById<TextView>(Resource.Id.titleFrgScHel);
            barCodeDescription = view.FindViewById<TextView>(Resource.Id.barCodeDecriptionId);
            qrCodeDescription = view.FindViewById<TextView>(Resource.Id.qrCodeDescriptionId);
            helpImage1 = view.FindViewById<ImageView>(Resource.Id.payDebt_helpImag1);
            helpImage2 = view.FindViewById<ImageView>(Resource.Id.payDebt_helpImag2);
            buttonScan = view.FindViewById<Button>(Resource.Id.buttonScan);
            
            // Scan mode shows the letter images and manual mode the reference images, each with
            // its own accessibility text.
            switch (payHelpType)
            {
                case PayDebtType.ScanMode:
                    helpImage1.SetImageResource(Resource.Drawable.payment_scan_letter_1);
                    helpImage1.ContentDescription = "ScanCodeHelp.ManualMode.HelpLetter1.AccessibilityText".GetLocalizedString();
                    helpImage2.SetImageResource(Resource.Drawable.payment_scan_letter_2);
                    helpImage2.ContentDescription = "ScanCodeHelp.ManualMode.HelpLetter2.AccessibilityText".GetLocalizedString();
                    break;
                case PayDebtType.ManualMode:
                    helpImage1.SetImageResource(Resource.Drawable.payment_search_reference_1);
                    helpImage1.ContentDescription = "ScanCodeHelp.ManualMode.HelpReference1.AccessibilityText".GetLocalizedString();
                    helpImage2.SetImageResource(Resource.Drawable.payment_search_reference_2);
                    helpImage2.ContentDescription = "ScanCodeHelp.ManualMode.HelpReference2.AccessibilityText".GetLocalizedString();
                    break;
            };


            buttonBack.Click += (o, e) => presenter.BackClicked();
            buttonScan.Click += (o, e) =>
            {
                // The mode is read at click time: scan mode calls presenter.ScanClicked and manual
                // mode presenter.SearchClicked.
                switch (payHelpType)
                {
                    case PayDebtType.ScanMode:
                        presenter.ScanClicked();
                        break;
                    case PayDebtType.ManualMode:
                        presenter.SearchClicked();
                        break;
                }
            };
            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            // Both modes reuse the same two description views; in manual mode they hold the
            // reference and receipt-number texts.
            switch (payHelpType)
            {
                case PayDebtType.ScanMode:
                    title.Text = "ScanCodeHelp.Title".GetLocalizedString();
                    barCodeDescription.TextFormatted = (Java.Lang.ICharSequence)HtmlCompat.FromHtml(
                    "ScanCodeHelp.BarCode.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    qrCodeDescription.TextFormatted = (Java.Lang.ICharSequence)HtmlCompat.FromHtml(
                    "ScanCodeHelp.QrCode.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    buttonScan.Text = "ScanCodeHelp.ScanBtn.Text".GetLocalizedString();
                    buttonScan.ContentDescription = "ScanCodeHelp.ScanBtn.AccesibilityText".GetLocalizedString();
                    // The back description joins the localized name of the previous screen with
                    // the generic back label.
                    buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
                    break;
                case PayDebtType.ManualMode:
                    title.Text = "ManualMode.Title".GetLocalizedString();
                    barCodeDescription.TextFormatted = (Java.Lang.ICharSequence)HtmlCompat.FromHtml(
                    "ManualMode.ManualReference.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    qrCodeDescription.TextFormatted = (Java.Lang.ICharSequence)HtmlCompat.FromHtml(
                    "ManualMode.ReceiptNumber.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    buttonScan.Text = "ScanCodeHelp.ManualBtn.Text".GetLocalizedString();
                    buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();

                    buttonScan.ContentDescription = "ScanCodeHelp.ManualBtn.AccesibilityText".GetLocalizedString();

                    break;
            };
        }

        public async Task CaptureCode()
        {
            // A true result from the permission dialog starts the scanner; false shows an alert
            // whose button has no action.
            if (await PermissionHelperDialogFragment.NewInstance(_requestPermissions)
                .ShowRequestPermissionsAsync(Activity, Activity.SupportFragmentManager, "PERMISSION_DIALOG"))
                await LaunchuCaptureCode();
            else
                ShowDialog("PermissionDialog.Title".GetLocalizedString(), "PermissionDialog.Camera.Description".GetLocalizedString(), "PermissionDialog.Button.Text".GetLocalizedString(), null, DialogType.Alert);
        }

        public async Task LaunchuCaptureCode()
        {
            var options = new MobileBarcodeScanningOptions()
            {
                CameraResolutionSelector = HandleCameraResolutionSelectorDelegate,
            };
            // UseCustomOverlay swaps the scanner's default interface for the layout inflated
            // below.
            var scanner = new ZXingNet.Droid.MobileBarcodeScanner();
            scanner.AutoFocus();
            scanner.UseCustomOverlay = true;

            var customOverlay = LayoutInflater.From(Context).Inflate(Resource.Layout.scancode_layout, null);
            var overlayBackbutton = customOverlay.FindViewById<ImageView>(Resource.Id.backButtonScanCode);
            var overlayTitle = customOverlay.FindViewById<TextView>(Resource.Id.titleTextView);
            var overlayHelpButton = customOverlay.FindViewById<Button>(Resource.Id.scanCodeHelpButton);
            var overlaySearchButton = customOverlay.FindViewById<Button>(Resource.Id.scanCodeManualButton);

            switch (payHelpType)
            {
                case PayDebtType.ScanMode:
                    overlayTitle.Text = "ScanCodeHelp.Title".GetLocalizedString();
                    break;
                case PayDebtType.ManualMode:
                    overlayTitle.Text = "ManualMode.Title".GetLocalizedString();
                    break;
            }
            overlayHelpButton.Text = "ScanCodeLayout.HelpBtn.Text".GetLocalizedString();
            overlaySearchButton.Text = "ScanCodeLayout.ManualBtn.Text".GetLocalizedString();

            overlayBackbutton.ContentDescription = "ScanCodeHelpPresenterView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            overlayHelpButton.ContentDescription = "ScanCodeLayout.HelpBtn.AccesibilityText".GetLocalizedString();
            overlaySearchButton.ContentDescription = "ScanCodeLayout.ManualBtn.AccesibilityText".GetLocalizedString();

            // Every overlay button cancels the scanner; only the manual button then goes on to the
            // presenter's search.
            overlayBackbutton.Click += (e, m) =>
            {
                scanner.Cancel();
            };
            overlaySearchButton.Click += (e, m) =>
            {
                scanner.Cancel();
                presenter.SearchClicked();
            };

            overlayHelpButton.Click += (e, m) =>
            {
                scanner.Cancel();
            };

            scanner.CustomOverlay = customOverlay;

            // The callback runs for each decoded result while scanning goes on; Cancel is called
            // only after a successful parse, so unrecognised codes keep the camera scanning.
            scanner.ScanContinuously(Context, options, (global::ZXing.Result result) =>
            {
                if (result != null)
                {
                    if (result.Text.StartsWith("http"))
                    {
                        // IndexOf > 0 requires a query string; the substring keeps its leading "?"
                        // and FormDecode turns it into a key-value map.
                        if (result.Text.IndexOf("?") > 0)
                        {
                            var parsedUrl = StringUtils.FormDecode(result.Text.Substring(result.Text.IndexOf("?")));
                            // Without a "Referencia" key the link is ignored and scanning
                            // continues.
                            if (parsedUrl.ContainsKey("Referencia"))
                            {
                                var reference = parsedUrl["Referencia"];
                                var identification = parsedUrl["Identificacio"];
                                // Parsed with the invariant culture, so "12.50" reads as 12.5
                                // whatever the device locale.
                                var amount = double.Parse(parsedUrl["ImportIngressar"], CultureInfo.InvariantCulture);

                                // The grouped executive fields are optional: missing ones pass
                                // null, and a missing ImpExecutiva counts as 0.
                                var refExecutiveAgrupat = parsedUrl.ContainsKey("RefExecutiva") ? parsedUrl["RefExecutiva"] : null;
                                var identExecutiveAgrupat = parsedUrl.ContainsKey("IdentExecutiva") ? parsedUrl["IdentExecutiva"] : null;
                                double amountAgrupat = double.Parse(parsedUrl.ContainsKey("ImpExecutiva") ? parsedUrl["ImpExecutiva"] : "0", CultureInfo.InvariantCulture);

                                // Receipt number and its identification are passed as null because
                                // this search goes by reference.
                                presenter.CodeCaptured(null, null, identification, reference, amount, SearchBy.REFERENCE, identExecutiveAgrupat, refExecutiveAgrupat, amountAgrupat);

                                scanner.Cancel();
                                return;
                            }
                        }

                    }
                    else
                    {
                        var codeCaptured = result.Text;
                        // A 42-character code with prefix 90521 holds the reference at indices
                        // 11–22, the identification at 23–32 and eight amount digits in cents at
                        // 33–40, so "00001250" gives 12.50.
                        if (codeCaptured.StartsWith("90521") && codeCaptured.Length == 42)
                        {
                            var reference = codeCaptured.Substring(11, 12);
                            var identification = codeCaptured.Substring(23, 10);
                            var amount = double.Parse(codeCaptured.Substring(33, 8)) / 100.0;

                            presenter.CodeCaptured(null, null, identification, reference, amount, SearchBy.REFERENCE);
                            scanner.Cancel();
                        }
                        // The prefixes differ, so at most one of these three blocks runs. In a
                        // 54-character 90522 code the identification is "5" plus indices 25–33 and
                        // the amount is at 34–41. The executive reference joins 11–20 and 23–24,
                        // its identification is "9" plus 25–29 and 42–45, and its amount is at
                        // 46–53. All amounts are in cents.
                        if (codeCaptured.StartsWith("90522") && codeCaptured.Length == 54)
                        {
                            var reference = codeCaptured.Substring(11, 12);
                            var identification = "5" + codeCaptured.Substring(25, 9);
                            var amount = double.Parse(codeCaptured.Substring(34, 8)) / 100.0;

                            var refExecutive = codeCaptured.Substring(11, 10) + codeCaptured.Substring(23, 2);
                            var identExecutive = "9" + codeCaptured.Substring(25, 5) + codeCaptured.Substring(42, 4);
                            var amountExecutive = double.Parse(codeCaptured.Substring(46, 8)) / 100.0;

                            presenter.CodeCaptured(null, null, identification, reference, amount, SearchBy.REFERENCE, identExecutive, refExecutive, amountExecutive);
                            scanner.Cancel();
                        }

                        // A 52-character 90551 code is searched by receipt: the number is at
                        // indices 34–42, the identification at 5–21 with padding trimmed, and a
                        // twelve-digit cent amount at 22–33; the reference fields pass null.
                        if (codeCaptured.StartsWith("90551") && codeCaptured.Length == 52)
                        {
                            var num = codeCaptured.Substring(34, 9);
                            var ident = codeCaptured.Substring(5, 17).Trim();
                            var amount = double.Parse(codeCaptured.Substring(22, 12)) / 100.0;

                            presenter.CodeCaptured(num, ident, null, null, amount, SearchBy.RECEIPT);
                            scanner.Cancel();
                        }
                    }
                }
            });
        }

        private CameraResolution HandleCameraResolutionSelectorDelegate(List<CameraResolution> availableResolutions)
        {
            // Max is taken over the whole list, so the first resolution with the greatest height
            // is chosen: heights 480, 1080, 720, 1080 give the first 1080 entry. An empty list
            // yields null because the predicate never runs.
            return availableResolutions
                .Where(resolution => resolution.Height == availableResolutions.Max(other => other.Height))
                .FirstOrDefault();
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            // Hands the dialog to the shared helper; CaptureCode passes a null action for the
            // permission alert.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }
    }
}
