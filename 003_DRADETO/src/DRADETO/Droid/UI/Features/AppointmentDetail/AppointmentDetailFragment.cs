/*
 * Shows the details of one booked appointment and lets the user cancel it, open its document or go
 * back. NewInstance keeps the AppointmentInfo in a field and also as JSON in the fragment
 * arguments, and AssingPresenterView rebuilds the field from that JSON when it is null, then
 * passes only the appointment id to the presenter. AssingViews binds the widgets and wires the
 * click handlers, and ApplyTranslates fills the fixed localized labels. The presenter calls back
 * into SetAppointmentDetail, SetAppointmentQR, ShowExternalUrlDialog and ShowDialog. The cancel
 * dialog and the show-document button read appointmentDetail, which is only set once
 * SetAppointmentDetail has run.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.AppointmentDetail;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using Android.Text;
using static Android.Views.View;
using Presentation.UI.Base;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.AppointmentDetail
{
    /// <summary>
    /// Implements the presenter's view contract AppointmentDetailUI, so every public method below
    /// is something the presenter calls to update this screen.
    /// </summary>
    public class AppointmentDetailFragment : DRADETOBaseFragment<AppointmentDetailPresenter>, AppointmentDetailUI
    {
        TextView headerText;
        ImageButton closeButton;
        TextView titleText;
        ImageView qrImageView;
        TextView dataText;
        TextView nifLabel;
        TextView nifText;
        TextView nameLabel;
        TextView nameText;
        TextView phoneLabel;
        TextView phoneText;
        LinearLayout mailLinear;
        TextView mailLabel;
        TextView mailText;
        TextView descriptionLabel;
        TextView descriptionText;
        TextView csvLabel;
        TextView csvText;
        TextView officeTitleText;
        TextView dateText;
        LinearLayout addressOfficeLinear;
        TextView locationText;
        TextView infoText;
        LinearLayout videoLinear;
        TextView videoTitleText;
        TextView videoText;
        LinearLayout docLinear;
        TextView docTitleText;
        TextView docText;
        Button continueButton;

        TextView notarialTitle;
        TextView protocolNumberLabel;
        TextView protocolNumberText;
        TextView documentDateLabel;
        TextView documentDateText;
        TextView notaryLabel;
        TextView notaryText;
        TextView provinceLabel;
        TextView provinceText;
        TextView municipalityLabel;
        TextView municipalityText;
        private LinearLayout notarialView;
        private LinearLayout municipalityView;
        private LinearLayout provinceView;

        Button showDocumentBtn;
        Button goBackBtn;
        /// <summary>
        /// Starts null and is assigned only in SetAppointmentDetail. The cancel dialog and the
        /// show-document click read it later, so they depend on the presenter having delivered the
        /// detail first.
        /// </summary>
        Domain.Model.Appointment.AppointmentDetail appointmentDetail;
        /// <summary>
        /// Comes either from NewInstance or from the JSON copy in Arguments. It supplies the
        /// channel, folder, notarial fields and procedure code that the detail model itself does
        /// not carry.
        /// </summary>
        AppointmentInfo appointmentInfo;

        /// <summary>
        /// Factory for the fragment. The info is stored twice through SetData: once in the field
        /// for immediate use and once as a serialized argument so it survives recreation.
        /// </summary>
        public static AppointmentDetailFragment NewInstance(AppointmentInfo info)
        {
            AppointmentDetailFragment fragment = new AppointmentDetailFragment();
            fragment.SetData(info);
            return fragment;
        }


        protected override void AssingPresenterView()
        {
            presenter.View = this;
            // A fragment rebuilt by the system through its default constructor has a null field
            // but keeps its Arguments bundle. The null-coalescing assignment then rebuilds the
            // info from the JSON written in SetData, under the same APPOINTMENT_INFO key.
            appointmentInfo ??= JsonConvert.DeserializeObject<AppointmentInfo>(Arguments.GetString(AppointmentDetailActivity.APPOINTMENT_INFO));
            // Only the id reaches the presenter. Everything else shown from appointmentInfo is
            // read directly from the field by this fragment.
            presenter.SetData(appointmentInfo.AppointmentId);
        }

        private void SetData(AppointmentInfo appointmentInfo)
        {
            this.appointmentInfo = appointmentInfo;
            // Replaces any earlier arguments with a new bundle holding just the JSON copy of the
            // info.
            Arguments = new Bundle();
            Arguments.PutString(AppointmentDetailActivity.APPOINTMENT_INFO, JsonConvert.SerializeObject(appointmentInfo));
        }

        protected override void AssingViews(View view)
        {
            headerText = view.FindViewById<TextView>(Resource.Id.headerText);
            closeButton = view.FindViewById<ImageButton>(Resource.Id.closeButton);
            titleText = view.FindViewById<TextView>(Resource.Id.titleText);
            qrImageView = view.FindViewById<ImageView>(Resource.Id.qrImageView);

            dataText = view.FindViewById<TextView>(Resource.Id.dataText);
            nifLabel = view.FindViewById<TextView>(Resource.Id.nifLabel);
            nifText = view.FindViewById<TextView>(Resource.Id.nifText);
            nameLabel = view.FindViewById<TextView>(Resource.Id.nameLabel);
            nameText = view.FindViewById<TextView>(Resource.Id.nameText);
            phoneLabel = view.FindViewById<TextView>(Resource.Id.phoneLabel);
            phoneText = view.FindViewById<TextView>(Resource.Id.phoneText);
            mailLinear = view.FindViewById<LinearLayout>(Resource.Id.mailLinear);
            mailLabel = view.FindViewById<TextView>(Resource.Id.mailLabel);
            mailText = view.FindViewById<TextView>(Resource.Id.mailText);
            descriptionLabel = view.FindViewById<TextView>(Resource.Id.descriptionLabel);
            descriptionText = view.FindViewById<TextView>(Resource.Id.descriptionText);
            csvLabel = view.FindViewById<TextView>(Resource.Id.csvLabel);
            csvText = view.FindViewById<TextView>(Resource.Id.csvText);

            officeTitleText = view.FindViewById<TextView>(Resource.Id.officeTitleText);
            dateText = view.FindViewById<TextView>(Resource.Id.dateText);
            addressOfficeLinear = view.FindViewById<LinearLayout>(Resource.Id.addressOfficeLinear);
            locationText = view.FindViewById<TextView>(Resource.Id.locationText);
            infoText = view.FindViewById<TextView>(Resource.Id.infoText);

            videoLinear = view.FindViewById<LinearLayout>(Resource.Id.videoLinear);
            videoTitleText = view.FindViewById<TextView>(Resource.Id.videoTitleText);
            videoText = view.FindViewById<TextView>(Resource.Id.videoText);

            docLinear = view.FindViewById<LinearLayout>(Resource.Id.docLinear);
            docTitleText = view.FindViewById<TextView>(Resource.Id.docTitleText);
            docText = view.FindViewById<TextView>(Resource.Id.docText);
            continueButton = view.FindViewById<Button>(Resource.Id.continueButton);

            notarialView = view.FindViewById<LinearLayout>(Resource.Id.AppointmentDetailNotarialInfoview);
            provinceView = view.FindViewById<LinearLayout>(Resource.Id.AppointmentDetailProvinceView);
            municipalityView = view.FindViewById<LinearLayout>(Resource.Id.AppointmentDetailMunicipalityView);

            notarialTitle = view.FindViewById<TextView>(Resource.Id.notarialTitle);
            protocolNumberLabel = view.FindViewById<TextView>(Resource.Id.protocolNumberLabel);
            protocolNumberText = view.FindViewById<TextView>(Resource.Id.protocolNumberText);
            documentDateLabel = view.FindViewById<TextView>(Resource.Id.documentDateLabel);
            documentDateText = view.FindViewById<TextView>(Resource.Id.documentDateText);
            notaryLabel = view.FindViewById<TextView>(Resource.Id.notaryLabel);
            notaryText = view.FindViewById<TextView>(Resource.Id.notaryText);
            provinceLabel = view.FindViewById<TextView>(Resource.Id.provinceLabel);
            provinceText = view.FindViewById<TextView>(Resource.Id.provinceText);
            municipalityLabel = view.FindViewById<TextView>(Resource.Id.municipalityLabel);
            municipalityText = view.FindViewById<TextView>(Resource.Id.municipalityText);

            showDocumentBtn = view.FindViewById<Button>(Resource.Id.showDocumentBtn);
            goBackBtn = view.FindViewById<Button>(Resource.Id.goBackBtn);

            closeButton.Click -= (o, e) => { presenter.BackClicked(); };
            closeButton.Click += (o, e) => { presenter.BackClicked(); };
            // The continue button does not cancel at once. It builds a confirmation dialog that
            // repeats the date, place and topic of the appointment before asking.
            continueButton.Click += (object sender, EventArgs e) =>
            {
                var dialog = new BaseErrorDialog(DomainConstants.DialogType.DIALOG_BUTTON, "Appointment.CancelAppointmentDialog.Title");
                var view = LayoutInflater.Inflate(Resource.Layout.CancelAppointmentDialog, null);
                var dialogQuestion = view.FindViewById<TextView>(Resource.Id.questionText);
                var dialogButton = view.FindViewById<Button>(Resource.Id.cancelButton);
                var dialogCancelButton = view.FindViewById<Button>(Resource.Id.cancelDialogButton);
                // Confirming closes the dialog first and only then asks the presenter to cancel
                // the appointment.
                dialogButton.Click += (async (o, ev) =>
                {
                    dialog.Dismiss();
                    presenter.CancelAppointment();
                });
                // The second button only closes the dialog, leaving the appointment untouched.
                dialogCancelButton.Click += ((ex, id) =>
                {
                    dialog.Dismiss();
                });
                var detailDateText = view.FindViewById<TextView>(Resource.Id.detailDate);
                // This local LinearLayout shadows the appointmentInfo field inside the handler, so
                // any use of appointmentInfo in this block refers to the dialog's view, not the
                // AppointmentInfo.
                var appointmentInfo = view.FindViewById<LinearLayout>(Resource.Id.appointmentInfo);
                var appointmentData = view.FindViewById<TextView>(Resource.Id.appointmentData);
                var adviserName = view.FindViewById<TextView>(Resource.Id.adviserName);
                dialogQuestion.Text = "Appointment.CancelAppointmentDialog.Question".GetLocalizedString();
                dialogButton.Text = "Appointment.CancelAppointmentDialog.CancelButton.Text".GetLocalizedString();
                dialogButton.ContentDescription = "Appointment.CancelAppointmentDialog.CancelButton.AccesibilityText".GetLocalizedString();
                dialogCancelButton.Text = "Appointment.CancelAppointmentDialog.CancelDialogButton.Text".GetLocalizedString();
                dialogCancelButton.ContentDescription = "Appointment.CancelAppointmentDialog.CancelDialogButton.AccesibilityText".GetLocalizedString();

                // Reads appointmentDetail, so this handler relies on SetAppointmentDetail having
                // run before the button is pressed.
                detailDateText.Text = appointmentDetail.DateHour;
                // Builds the same address string as SetAppointmentDetail. With Office "O",
                // OfficeAddress "A", Zip "Z" and City "C" it gives "O A, Z C"; with Zip null it
                // gives "O A C". When OfficeAddress is null the info row is left as the layout
                // defines it.
                if(appointmentDetail.OfficeAddress != null)
                {
                    appointmentInfo.Visibility = ViewStates.Visible;
                    var data = appointmentDetail.Office + " " + appointmentDetail.OfficeAddress;
                    if(appointmentDetail.Zip != null )
                    {
                        data += ", " + appointmentDetail.Zip;
                    }
                    data += " " + appointmentDetail.City;
                    appointmentData.Text = data;
                }
                adviserName.Text = appointmentDetail.Topic;
                dialog.SetContent(view);
                // The dialog is shown through a fragment transaction under a fixed tag.
                var ft = FragmentManager.BeginTransaction();
                dialog.Show(ft, "dialog_cancel_appointment");
            };

            // Without a folder id there is no document to open, so the button is removed from the
            // layout entirely and its click handler can never fire.
            if (string.IsNullOrEmpty(appointmentInfo.FolderId))
            {
                showDocumentBtn.Visibility = ViewStates.Gone;
            }

            showDocumentBtn.Click += (object sender, EventArgs e) =>
            {
                // Sends the appointment id and folder from the info together with the NIF from the
                // loaded detail.
                presenter.ShowDocument(appointmentInfo.AppointmentId, appointmentInfo.FolderId, appointmentDetail.Nif);
            };

            goBackBtn.Click += (object sender, EventArgs e) =>
            {
                presenter.BackClicked();
            };

            headerText.SetAccessibilityHeadingApi(true);

            // Makes the close button focusable and focused by default, and sends a focus
            // accessibility event so a screen reader starts on it.
            closeButton.Focusable = true;
            closeButton.FocusedByDefault = true;
            closeButton.SendAccessibilityEvent(EventTypes.ViewFocused);
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.AppointmentDetailFragment;
        }

        /// <summary>
        /// Calls the base translations first, then sets the fixed labels. Texts that depend on the
        /// appointment data are set later in SetAppointmentDetail instead.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            headerText.Text = "AppointmentDetail.Header.Text".GetLocalizedString();
            titleText.Text = "AppointmentDetail.Title.Text".GetLocalizedString();
            dataText.Text = "AppointmentDetail.PersonalData.Text".GetLocalizedString();
            nifLabel.Text = "AppointmentDetail.NIFLabel.Text".GetLocalizedString();
            nameLabel.Text = "AppointmentDetail.NameLabel.Text".GetLocalizedString();
            phoneLabel.Text = "AppointmentDetail.PhoneLabel.Text".GetLocalizedString();
            mailLabel.Text = "AppointmentDetail.MailLabel.Text".GetLocalizedString();
            docTitleText.Text = "AppointmentDetail.DocsTitle.text".GetLocalizedString();
            continueButton.Text = "AppointmentDetail.ContinueBtn.Text".GetLocalizedString();
            continueButton.ContentDescription = "AppointmentDetail.ContinueBtn.AccesibilityText".GetLocalizedString();
            // The close button's spoken label combines the localized name of the previous screen
            // with the generic back-button text.
            closeButton.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";

            notarialTitle.Text = "AppointmentDetail.NotarialDocumentTitleLabel.Text".GetLocalizedString();
            protocolNumberLabel.Text = "AppointmentDetail.ProtocolNumberLabel.Text".GetLocalizedString();
            documentDateLabel.Text = "AppointmentDetail.DocumentDateLabel.Text".GetLocalizedString();
            notaryLabel.Text = "AppointmentDetail.NotaryLabel.Text".GetLocalizedString();
            provinceLabel.Text = "AppointmentDetail.ProvinceLabel.Text".GetLocalizedString();
            municipalityLabel.Text = "AppointmentDetail.MunicipalityLabel.Text".GetLocalizedString();

            descriptionLabel.Text = "AppointmentDetail.DescriptionLabel.Text".GetLocalizedString();
            csvLabel.Text = "AppointmentDetail.CsvLabel.Text".GetLocalizedString();
            showDocumentBtn.Text = "AppointmentDetail.ShowDocumentBtn.Text".GetLocalizedString();
            goBackBtn.Text = "AppointmentDetail.GoBackBtn.Text".GetLocalizedString();
        }

        /// <summary>
        /// Stores the detail for later click handlers, then fills the text fields. It shows or
        /// hides the mail, address, video, notarial and documents blocks according to the data and
        /// to appointmentInfo.
        /// </summary>
        public void SetAppointmentDetail(Domain.Model.Appointment.AppointmentDetail data)
        {
            appointmentDetail = data;
            nifText.Text = data.Nif;
            nameText.Text = data.Name;
            phoneText.Text = data.Phone;
            mailText.Text = data.Mail;
            dateText.Text = data.DateHour;
            infoText.Text = data.Topic;
            // Empty or null description and CSV values show "-" rather than a blank field.
            descriptionText.Text = string.IsNullOrEmpty(data.DescripcionTramite) ? "-" : data.DescripcionTramite;
            csvText.Text = string.IsNullOrEmpty(data.CodiCsv) ? "-" : data.CodiCsv;

            // Channel "V" uses the title of the video option, "T" that of the phone option. Any
            // other value, including null, falls to the office title.
            switch (appointmentInfo.Channel)
            {
                case "V":
                    officeTitleText.Text = "MakeAppointment.StepTwoVideoButton.Text".GetLocalizedString();
                    break;
                case "T":
                    officeTitleText.Text = "MakeAppointment.StepTwoPhoneButton.Text".GetLocalizedString();
                    break;
                default:
                    officeTitleText.Text = "AppointmentDetail.OfficeTitle.Text".GetLocalizedString();
                    break;
            }

            // The mail row is only hidden here and never made visible again, so it relies on the
            // layout's default for the non-empty case.
            if (string.IsNullOrEmpty(data.Mail))
            {
                mailLinear.Visibility = ViewStates.Gone;
            }

            // The address row is made visible only when OfficeAddress is set; a null Zip is
            // skipped along with its comma.
            if (data.OfficeAddress != null)
            {
                var addressText = data.Office + " " + data.OfficeAddress;
                if (data.Zip != null)
                {
                    addressText += ", " + data.Zip;
                }
                addressText += " " + data.City;
                locationText.Text = addressText;
                addressOfficeLinear.Visibility = ViewStates.Visible;
            }

            // Only channel "V" shows the video requirements block.
            if (appointmentInfo.Channel == "V")
            {
                videoTitleText.Text = "MakeAppointment.StepConfirm.VideoRequirementsTitle.Text".GetLocalizedString();
                var htmlTextArray = "MakeAppointment.StepConfirm.VideoRequirementsText.Text".GetLocalizedString().Split("http");

                var finalHtmlString = htmlTextArray[0];

                for (int i = 1; i < htmlTextArray.Length; i++)
                {
                    finalHtmlString += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + htmlTextArray[i];
                }

                videoText.TextFormatted = HtmlCompat.FromHtml(finalHtmlString, 63);
                // LinkMovementMethod makes the links in the HTML text respond to taps.
                videoText.MovementMethod = LinkMovementMethod.Instance;
                // Screen readers get a separate accessibility text instead of the rewritten link
                // markup.
                videoText.ContentDescriptionFormatted = HtmlCompat.FromHtml("MakeAppointment.StepConfirm.VideoRequirementsText.AccessibilityText".GetLocalizedString(), 63);
                videoLinear.Visibility = ViewStates.Visible;
            }

            // The notarial block needs both a document date and a protocol number; if either is
            // missing the whole block is hidden.
            if(appointmentInfo.DocumentDate is null || appointmentInfo.ProtocolNumber is null)
            {
                notarialView.Visibility = ViewStates.Gone;
            } else
            {
                SetAppointmentDetailNotarialInfo();
            }

            // The documents block is chosen from the procedure code carried in appointmentInfo,
            // not from the loaded detail.
            SetDocs(appointmentInfo.CodeType);
        }

        /// <summary>
        /// Called only when DocumentDate and ProtocolNumber are both non-null, which is what makes
        /// DocumentDate.Value below safe to read. The date is formatted as two-digit day, two-digit
        /// month and four-digit year, separated by slashes.
        /// </summary>
        private void SetAppointmentDetailNotarialInfo()
        {
            notarialView.Visibility = ViewStates.Visible;
            protocolNumberText.Text = appointmentInfo.ProtocolNumber;
            documentDateText.Text = appointmentInfo.DocumentDate.Value.ToString("dd/MM/yyyy");
            // Province and municipality rows each set both visibility states explicitly, so a
            // repeated call with different data updates them correctly.
            if(appointmentInfo.Province == null){
                provinceView.Visibility = ViewStates.Gone;
            }
            else
            {
                provinceView.Visibility = ViewStates.Visible;
                provinceText.Text = appointmentInfo.Province;
            }

            if(appointmentInfo.Municipality == null)
            {
                municipalityView.Visibility = ViewStates.Gone;
            } else 
            {
                municipalityView.Visibility = ViewStates.Visible;
                municipalityText.Text = appointmentInfo.Municipality;
            }

            // When the notaryNotInCatalunya flag is set or the notary name is null, a fixed
            // localized text replaces the name.
            if (appointmentInfo.notaryNotInCatalunya || appointmentInfo.Notary == null)
            {
                notaryText.Text = "AppointmentDetail.OutOfCatalunya.Text".GetLocalizedString();
            }
            else
            {
                notaryText.Text = appointmentInfo.Notary;
            }
        }

        /// <summary>
        /// Asks the user before leaving for an external address. Continue closes the dialog and
        /// hands the url to the presenter to open, while cancel only closes it.
        /// </summary>
        public void ShowExternalUrlDialog(string url)
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.EXTERNAL_URL_WARNING, "Webview.Dialog.Title.Text");
            var view = LayoutInflater.Inflate(Resource.Layout.WebviewDialog, null);
            var dialogText = view.FindViewById<TextView>(Resource.Id.webviewDialogTest);
            var dialogBtn = view.FindViewById<Button>(Resource.Id.cancelButton);
            var dialogCancelBtn = view.FindViewById<Button>(Resource.Id.cancelDialogButton);

            dialogBtn.Click += ((object e, EventArgs o) =>
            {
                dialog.Dismiss();
                presenter.OpenUrl(url);
            });

            dialogCancelBtn.Click += ((object e, EventArgs o) =>
            {
                dialog.Dismiss();
            });

            dialogText.Text = "Webview.Dialog.Description.Text".GetLocalizedString();
            dialogBtn.Text = "Webview.Dialog.Continue.Text".GetLocalizedString();
            dialogCancelBtn.Text = "Webview.Dialog.Cancel.Text".GetLocalizedString();

            dialog.SetContent(view);
            var ft = FragmentManager.BeginTransaction();
            dialog.Show(ft, "webview_dialog");
        }

        /// <summary>
        /// Maps the nine procedure codes handled here to a localization key prefix. Any other code,
        /// including null, hides the documents block and returns before touching docText.
        /// </summary>
        private void SetDocs(string procedureCodType)
        {
            string key;

            switch (procedureCodType)
            {
                case "TPAJ":
                    key = "MakeAppointment.StepConfirm.DocsTPAJ";
                    break;
                case "SUDO":
                    key = "MakeAppointment.StepConfirm.DocsSUDO";
                    break;
                case "VIE":
                    key = "MakeAppointment.StepConfirm.DocsVIE";
                    break;
                case "AATT":
                    key = "MakeAppointment.StepConfirm.DocsAATT";
                    break;
                case "DAV":
                    key = "MakeAppointment.StepConfirm.DocsDAV";
                    break;
                case "CO":
                    key = "MakeAppointment.StepConfirm.DocsCO";
                    break;
                case "RE":
                    key = "MakeAppointment.StepConfirm.DocsRE";
                    break;
                case "CGDD":
                    key = "MakeAppointment.StepConfirm.DocsCGDD";
                    break;
                case "PA06":
                    key = "MakeAppointment.StepConfirm.DocsPA06";
                    break;
                default:
                    key = null;
                    break;
            }

            if (key == null)
            {
                docLinear.Visibility = ViewStates.Gone;
                return;
            }

            // Uses the same "http" split and rejoin as the video text, so every link gets the
            // external-URL scheme prefix.
            var htmlTextArray = $"{key}.Text".GetLocalizedString().Split("http");

            var finalHtmlString = htmlTextArray[0];

            for (int i = 1; i < htmlTextArray.Length; i++)
            {
                finalHtmlString += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL+"http" + htmlTextArray[i];
            }

            docText.TextFormatted = HtmlCompat.FromHtml(finalHtmlString, 63);
            docText.MovementMethod = LinkMovementMethod.Instance;
            // The spoken description comes from the matching key with the .AccessibilityText
            // suffix, the visible text from .Text.
            docText.ContentDescriptionFormatted = HtmlCompat.FromHtml($"{key}.AccessibilityText".GetLocalizedString(), 63);
        }

        /// <summary>
        /// The QR arrives as a Base64 string. It is decoded to bytes and then to a bitmap for the
        /// image view, and text that is not valid Base64 makes Convert.FromBase64String throw a
        /// FormatException.
        /// </summary>
        public void SetAppointmentQR(string qr)
        {
            var encoded = Convert.FromBase64String(qr);
            var decodedByte = BitmapFactory.DecodeByteArray(encoded, 0, encoded.Length);
            qrImageView.SetImageBitmap(decodedByte);
        }

        /// <summary>
        /// Passes the title, text, button label, action and dialog type straight to the shared
        /// CreateAndShowSimpleDialog helper, with null and false for its last two arguments.
        /// </summary>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(
                title,
                description,
                btnTitle,
                btnAction,
                type,
                null,
                false);
        }
    }
}
