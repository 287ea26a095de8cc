/*
 * Shows one certificate's result and lets the user expand a more-info panel, download the
 * document, email it or, for a pending certificate, look for an office. NewInstance stores the
 * certificate type and language, and these are handed to the presenter once it gets this view.
 * AssingViews binds the widgets, wires their click handlers and hides the result parts, and
 * ApplyTranslates fills the fixed texts. The presenter then calls SetCertificateDetail or
 * ShowPendentCertificate to reveal the matching parts. It later calls ShowSendEmailDialog or
 * ShowDialog in response to user actions routed back to it.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.CertificateDetail;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using Java.Lang;
using System;
using System.Collections.Generic;
using static DRADETO.Droid.Utils.Extensions;

namespace DRADETO.Droid.UI.Features.CertificateDetail
{
    /// <summary>
    /// Serves as the CertificateDetailUI that the presenter drives; every visible string is looked
    /// up through LocalizationExtension keys rather than written as a literal.
    /// </summary>
    public class CertificateDetailFragment : DRADETOBaseFragment<CertificateDetailPresenter>, CertificateDetailUI
    {
        private string certificateType;
        private string language;
        /// <summary>
        /// Set by SetCertificateDetail; OpenDocument and the email send handler read its Document
        /// and Csv, so both depend on it having been set first.
        /// </summary>
        private Domain.Model.Certificates.CertificateDetail certificateDetail;
        private ImageView? backBtn;
        private TextView? title;
        private TextView? description;
        private TextView? resultTitle;
        private LinearLayout? resultStatusTag;
        private TextView? resultStatusText;
        private TextView? resultInfoText;
        private LinearLayout? csvView;
        private TextView? csvTitle;
        private TextView? csvText;
        private LinearLayout? moreInfoView;
        private TextView? moreInfoTitle;
        private ImageButton? dropdownMoreInfo;
        private LinearLayout? dropdownMoreInfoDetail;
        private TextView? moreInfoText;
        private TextView? certificatePayText;
        private Button? downloadCertificateBtn;
        private Button? sendCertificateBtn;
        private ImageView? resultIcon;
        private LinearLayout? infoView;
        /// <summary>
        /// Records whether the more-info detail panel is expanded; the dropdown handler flips it,
        /// and ApplyTranslates reads it to pick the matching accessibility text.
        /// </summary>
        private bool isMoreInfoVisible = false;

        /// <summary>
        /// Only stores the inputs on fields; they reach the presenter later, in
        /// AssingPresenterView.
        /// </summary>
        internal static CertificateDetailFragment NewInstance(string certificateType, string language)
        {
            var certificateDetailFragment = new CertificateDetailFragment();
            certificateDetailFragment.SetData(certificateType, language);
            return certificateDetailFragment;
        }

        private void SetData(string certificateType, string language)
        {
            this.certificateType = certificateType;
            this.language = language;
        }

        protected override void AssingPresenterView()
        {
            // The view is assigned before SetData, so the presenter already has its target in
            // place when it receives the certificate type and language.
            presenter.View = this;

            presenter.SetData(certificateType, language);
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout._105__atcfragmentcertificatedetail;
        }

        /// <summary>
        /// view is dereferenced without a null check, so this relies on the layout from
        /// GetFragmentLayout containing every id looked up below.
        /// </summary>
        protected override void AssingViews(View? view)
        {
            backBtn = view.FindViewById<ImageView>(Resource.Id.backButton);
            title = view.FindViewById<TextView>(Resource.Id.title);
            description = view.FindViewById<TextView>(Resource.Id.description);
            resultTitle = view.FindViewById<TextView>(Resource.Id.resultTitle);
            resultStatusTag = view.FindViewById<LinearLayout>(Resource.Id.resultStatusTag);
            resultStatusText = view.FindViewById<TextView>(Resource.Id.resultStatusText);
            resultInfoText = view.FindViewById<TextView>(Resource.Id.resultInfoText);
            csvView = view.FindViewById<LinearLayout>(Resource.Id.csvView);
            csvTitle = view.FindViewById<TextView>(Resource.Id.csvTitle);
            csvText = view.FindViewById<TextView>(Resource.Id.csvText);
            moreInfoView = view.FindViewById<LinearLayout>(Resource.Id.moreInfoView);
            moreInfoTitle = view.FindViewById<TextView>(Resource.Id.moreInfoTitle);
            dropdownMoreInfo = view.FindViewById<ImageButton>(Resource.Id.dropdownMoreInfo);
            dropdownMoreInfoDetail = view.FindViewById<LinearLayout>(Resource.Id.dropdownMoreInfoDetail);
            moreInfoText = view.FindViewById<TextView>(Resource.Id.moreInfoText);
            certificatePayText = view.FindViewById<TextView>(Resource.Id.certificatePayText);
            downloadCertificateBtn = view.FindViewById<Button>(Resource.Id.downloadCertificateBtn);
            sendCertificateBtn = view.FindViewById<Button>(Resource.Id.sendCertificateBtn);
            resultIcon = view.FindViewById<ImageView>(Resource.Id.resultIcon);
            infoView = view.FindViewById<LinearLayout>(Resource.Id.infoView);

            backBtn.Click += delegate {
                presenter.BackClicked();
            };

            // Toggles the detail panel and keeps its icon and accessibility text in step:
            // collapsed shows the down arrow and the not-visible text, expanded shows the close
            // icon and the visible text.
            dropdownMoreInfo.Click += delegate {
                if (isMoreInfoVisible)
                {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Gone;
                    isMoreInfoVisible = false;
                } else {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Visible;
                    isMoreInfoVisible = true;
                }
                dropdownMoreInfo.SetImageResource(isMoreInfoVisible ? Resource.Drawable.closeIconBlue : Resource.Drawable.arrowGreenDownIcon);
                dropdownMoreInfo.ContentDescription = isMoreInfoVisible ? LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoVisible.AccessibilityText") : LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoNoVisible.AccessibilityText");
            };

            // The pay text works as a link that asks the presenter for the manual payment flow.
            certificatePayText.Click += delegate {
                presenter.GoToPayManual();
            };

            // Download goes through OpenDocument, which needs certificateDetail; the button stays
            // hidden until SetCertificateDetail shows it and is hidden again in the pending state.
            downloadCertificateBtn.Click += delegate {
                OpenDocument();
            };

            // Most result parts start hidden, so nothing partial shows before the presenter
            // reports either a finished or a pending certificate.
            resultIcon.Visibility = ViewStates.Gone;
            description.Visibility = ViewStates.Gone;
            infoView.Visibility = ViewStates.Gone;
            moreInfoView.Visibility = ViewStates.Gone;
            downloadCertificateBtn.Visibility = ViewStates.Gone;
            sendCertificateBtn.Visibility = ViewStates.Gone;
            title.SetAccessibilityHeadingApi(true);
        }

        /// <summary>
        /// Sets the texts that do not depend on the certificate. The dropdown description follows
        /// isMoreInfoVisible, so running this again keeps it matching the panel state.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            backBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Certificates.Close.Text");
            csvTitle.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.Csv.Title.Text");
            moreInfoTitle.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfo.Title.Text");
            moreInfoText.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfo.Text");
            certificatePayText.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoPay.Text");
            certificatePayText.ContentDescription = LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoPay.AccessibilityText");
            downloadCertificateBtn.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.DownloadButton.Text");
            downloadCertificateBtn.ContentDescription = LocalizationExtension.GetLocalizedString("CertificateDetail.DownloadButton.AccessibilityText");
            title.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.Title.Text");
            dropdownMoreInfo.ContentDescription = isMoreInfoVisible ? LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoVisible.AccessibilityText") : LocalizationExtension.GetLocalizedString("CertificateDetail.MoreInfoNoVisible.AccessibilityText");
            sendCertificateBtn.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.SendButton.Text");
        }

        /// <summary>
        /// Shows a finished result. It stores the detail for later download and email, reveals the
        /// result parts, and picks the positive or negative status look depending on whether
        /// ImportTotal is zero.
        /// </summary>
        public void SetCertificateDetail(Domain.Model.Certificates.CertificateDetail certificateDetail)
        {
            this.certificateDetail = certificateDetail;
            description.Visibility = ViewStates.Visible;
            resultIcon.Visibility = ViewStates.Visible;
            infoView.Visibility = ViewStates.Visible;
            downloadCertificateBtn.Visibility = ViewStates.Visible;
            sendCertificateBtn.Visibility = ViewStates.Visible;


            title.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.Title.Text");
            description.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.Description.Text");
            resultTitle.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.Result.Title.Text");
            if (this.certificateDetail.ImportTotal == 0) //with 0 debt
            {
                resultStatusText.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.PositiveResult.Text");
                resultStatusTag.SetBackgroundResource(Resource.Drawable.validBackground);
                resultStatusText.SetTextColor(Color.ParseColor("#006125"));
                // With no debt, the extra info line is hidden and the more-info panel stays as
                // hidden as AssingViews left it.
                resultInfoText.Visibility = ViewStates.Gone;
                csvText.Text = this.certificateDetail.Csv;
            }
            else //whith pending debts
            {
                resultStatusText.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.NegativeResult.Text");
                resultStatusTag.SetBackgroundResource(Resource.Drawable.invalidBackground);
                resultStatusText.SetTextColor(Color.ParseColor("#a30014"));
                // The localized pending-debts text has a format slot that is filled with
                // ImportTotal as a currency string. The result is parsed as HTML, so any markup in
                // the localized string is rendered.
                resultInfoText.TextFormatted = HtmlCompat.FromHtml(string.Format(LocalizationExtension.GetLocalizedString("CertificateDetail.PendingDebts.Text"), certificateDetail.ImportTotal.ToCurrencyString()), HtmlCompat.FromHtmlModeLegacy);
                csvText.Text = certificateDetail.Csv;
                // The more-info panel, with its pay link, appears only when there is debt.
                moreInfoView.Visibility = ViewStates.Visible;
            }
            sendCertificateBtn.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.SendButton.Text");
            sendCertificateBtn.ContentDescription = LocalizationExtension.GetLocalizedString("CertificateDetail.SendButton.AccessibilityText");
            // In this state the send button asks the presenter to start the email flow, whose view
            // side is ShowSendEmailDialog.
            sendCertificateBtn.Click += delegate
            {
                presenter.ShowEmailDialog();
            };
        }

        /// <summary>
        /// Shows the pending state instead of a result. The CSV, more-info and download parts are
        /// hidden, and the send button is relabelled and pointed at the office finder.
        /// </summary>
        public void ShowPendentCertificate()
        {
            resultIcon.Visibility = ViewStates.Visible;
            infoView.Visibility = ViewStates.Visible;
            title.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.PendentTitle.Text");
            description.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.PendingDescription.Text");
            description.Visibility = ViewStates.Visible;
            resultTitle.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.PendingResult.Title.Text");
            resultStatusText.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.PendingResult.Text");
            resultStatusTag.SetBackgroundResource(Resource.Drawable.pendentBackground);
            resultStatusText.SetTextColor(Color.ParseColor("#7a4b00"));
            // The pending description is also parsed as HTML, like the debts text, and replaces
            // any info text set earlier.
            resultInfoText.TextFormatted = HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString("CertificateDetail.PendingResult.Description.Text"), HtmlCompat.FromHtmlModeLegacy);
            csvView.Visibility = ViewStates.Gone;
            moreInfoView.Visibility = ViewStates.Gone;
            downloadCertificateBtn.Visibility = ViewStates.Gone;
            sendCertificateBtn.Text = LocalizationExtension.GetLocalizedString("CertificateDetail.OfficeButton.Text");
            sendCertificateBtn.ContentDescription = LocalizationExtension.GetLocalizedString("CertificateDetail.OfficeButton.AccessibilityText");
            sendCertificateBtn.Click += delegate
            {
                presenter.GoToOfficeFinder();
            };
            // Made visible last, after its label and handler change, because SetCertificateDetail,
            // which would otherwise show it, may never have run.
            sendCertificateBtn.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Hands the stored document to the presenter; certificateDetail must already have been set
        /// by SetCertificateDetail.
        /// </summary>
        private void OpenDocument()
        {
            presenter.OpenDocument(certificateDetail.Document);
        }

        /// <summary>
        /// Builds a send-by-email dialog from an inflated layout. The email field is prefilled with
        /// the given address, and the layout's own title is hidden in favour of the dialog's title
        /// key.
        /// </summary>
        public void ShowSendEmailDialog(string email)
        {
            var dialog = new BaseErrorDialog(DialogType.None, "EditDataConfirmation.SendEmail.Title.Text", null, false);

            var viewInformationMoreInfo = LayoutInflater.Inflate(Resource.Layout._016__dgdecisionemptynodefiller, null);
            var title = viewInformationMoreInfo.FindViewById<TextView>(Resource.Id.moreInfoContentDialog_Title);
            var terms = viewInformationMoreInfo.FindViewById<TextView>(Resource.Id.textViewTerms);
            var sendBtn = viewInformationMoreInfo.FindViewById<Button>(Resource.Id.buttonAccept);
            var cancelBtn = viewInformationMoreInfo.FindViewById<Button>(Resource.Id.buttonCancel);
            var textEmail = viewInformationMoreInfo.FindViewById<EditText>(Resource.Id.editTextTerms);


            textEmail.Text = email;
            textEmail.ContentDescription = LocalizationExtension.GetLocalizedString("EditDataConfirmation.SendEmail.Email.AccessibilityText");
            textEmail.Hint = LocalizationExtension.GetLocalizedString("Email.Hint.Text");
            title.Visibility = ViewStates.Gone;
            // Send wraps this certificate's CSV in a one-item list, passes it to the presenter
            // with the address as typed in the field, then closes the dialog.
            sendBtn.Click += delegate
            {
                List<string> certificatesList = new List<string>();
                certificatesList.Add(certificateDetail.Csv);
                presenter.SendDocument(textEmail.Text, certificatesList);
                dialog.Dismiss();
            };
            cancelBtn.Click += delegate
            {
                dialog.Dismiss();
            };
            terms.Text = LocalizationExtension.GetLocalizedString("EditDataConfirmation.SendEmail.Email.Text");
            terms.ContentDescription = LocalizationExtension.GetLocalizedString("EditDataConfirmation.SendEmail.Email.AccessibilityText");
            sendBtn.Text = LocalizationExtension.GetLocalizedString("EditDataConfirmation.SendEmail.SendBtn.Text");
            cancelBtn.Text = LocalizationExtension.GetLocalizedString("EditDataConfirmation.SendEmail.CancelBtn.Text");
            dialog.SetContent(viewInformationMoreInfo);

            // The dialog is shown through a new fragment transaction under the tag
            // dialog_send_email.
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_send_email");
        }

        /// <summary>
        /// Pass-through that lets the presenter show a simple dialog with a title, a description
        /// and one button action through the shared helper.
        /// </summary>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            CreateAndShowSimpleDialog(this, title, description, btnTitle, btnAction, type);
        }
    }
}
