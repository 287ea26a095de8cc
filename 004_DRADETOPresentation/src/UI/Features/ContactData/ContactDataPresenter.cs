/*
 * Drives the contact-data form: it fills the initial state, loads two check settings, checks the
 * phone and email, and submits the data. The use cases are resolved in OnCreate and not in the
 * constructors, so every method that uses them must run after OnCreate. The submit result goes
 * either to a confirmation screen or to an error dialog that closes the flow. Several info dialogs
 * send any URL they report through OpenExitDialog, which asks for confirmation before the browser
 * opens. Closing from the exit dialog resets the shared AppSession to anonymous before the screen
 * closes.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using ServiceLocator;
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.ContactData
{
    /// <summary>
    /// Presenter to manage View ContactData and connection to BBDD.
    /// </summary>
    ///
    public class ContactDataPresenter : BasePresenter<ContactDataUI, IContactDataNavigator>
    {
        /// <summary>
        /// Nullable because they stay null until OnCreate assigns them; later calls use the
        /// null-forgiving operator.
        /// </summary>
        private GetContactDataCheckElectronicNotifcationsUseCase? getContactDataCheckElectronicNotifcationsUseCase;
        private GetContactDataCheckNoticesUseCase? getContactDataCheckNoticesUseCase;
        private SubmitContactDataUseCase? submitContactDataUseCase;

        /// <summary>
        /// Left null by the parameterless constructor, with both flags false; SetInitialData
        /// receives these values as they are.
        /// </summary>
        private readonly Domain.Model.ContactData.ContactDataPopup? data;
        private readonly bool checkElectronicNotifications;
        private readonly bool fromMyData;

        /// <summary>
        /// Constructor method for ContactDataPresenter.
        /// </summary>
        public ContactDataPresenter()
        {
        }

        public ContactDataPresenter(Domain.Model.ContactData.ContactDataPopup data, bool checkElectronicNotifications, bool fromMyData)
        {
            this.data = data;
            this.checkElectronicNotifications = checkElectronicNotifications;
            this.fromMyData = fromMyData;
        }

        /// <summary>
        /// Presenter on create method.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            this.getContactDataCheckElectronicNotifcationsUseCase = Locator.Current.GetService<GetContactDataCheckElectronicNotifcationsUseCase>();
            this.getContactDataCheckNoticesUseCase = Locator.Current.GetService<GetContactDataCheckNoticesUseCase>();

            this.submitContactDataUseCase = Locator.Current.GetService<SubmitContactDataUseCase>();

            // The initial data goes to the view before the check settings are requested, so the
            // form shows it while the loader is visible.
            this.View.SetInitialData(this.data, this.fromMyData, this.checkElectronicNotifications);

            _ = GetCheckElectronicNotificationsAndNotices();
        }

        /// <summary>
        /// Gets the electronic notifications and notices check data.
        /// </summary>
        ///
        private async Task GetCheckElectronicNotificationsAndNotices()
        {
            this.View.ShowLoading();

            // The two requests are awaited one after the other, not in parallel.
            TaskGenericResponse<Domain.Model.ContactData.ContactDataCheckNotications> responseNotifications = await this.getContactDataCheckElectronicNotifcationsUseCase!.Execute();
            TaskGenericResponse<Domain.Model.ContactData.ContactDataCheckNotications> responseNotices = await this.getContactDataCheckNoticesUseCase!.Execute();

            this.View.HideLoading();

            // Only one error dialog is shown, and a notifications error is checked before a
            // notices error. The view receives both data objects only when both requests
            // succeeded.
            if (responseNotifications.ErrorCode > 0)
            {
                this.View.ShowInfoDialog(responseNotifications.TitleMessage,
                                        responseNotifications.Message,
                                        "Dialog.OkButton.Text",
                                        null,
                                        Domain.DomainConstants.DialogType.Alert);
            }
            else if (responseNotices.ErrorCode > 0)
            {
                this.View.ShowInfoDialog(responseNotices.TitleMessage,
                                        responseNotices.Message,
                                        "Dialog.OkButton.Text",
                                        null,
                                        Domain.DomainConstants.DialogType.Alert);
            }
            else
            {
                View.SetData(responseNotifications.Data, responseNotices.Data);
            }
        }

        /// <summary>
        /// Method to send Contact Data.
        /// </summary>
        /// <param name="email"></param>
        /// <param name="phone"></param>
        /// <param name="electronicNotifications"></param>
        public void SendContactData(string email, string phone, bool rgpd, bool electronicNotifications, bool notices, bool fromMyData)
        {
            // The caller's fromMyData flag, not the field, goes to SubmitContactData and on to the
            // confirmation screen.
            _ = SubmitContactData(email, phone, rgpd, electronicNotifications, notices, fromMyData);
        }

        private async Task SubmitContactData(string email, string phone, bool rgpd, bool electronicNotifications, bool notices, bool fromMyData)
        {
            // The analytics event is logged before the request, so it is logged even when the
            // submit fails.
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("DesarDadesContacte");
            this.View.ShowLoading();
            TaskGenericResponse<Domain.Model.EditData.ProcessedInformation> response = await this.submitContactDataUseCase!.Execute(email, phone, rgpd, electronicNotifications, notices);
            this.View.HideLoading();

            if (response.ErrorCode > 0)
            {
                // navigator.Close is passed both as the button action and as the final argument,
                // so the error dialog leads out of the screen.
                this.View.ShowInfoDialog(response.TitleMessage,
                                        response.Message,
                                        "Dialog.OkButton.Text",
                                        this.navigator.Close,
                                        Domain.DomainConstants.DialogType.Alert,
                                        this.navigator.Close);
            }
            else
            {
                // On success the processed information from the response is passed to the
                // confirmation screen.
                this.navigator.GoToConfirmation(response.Data!, fromMyData);
            }
        }

        /// <summary>
        /// Null or empty returns false without running the regex. Otherwise the result is whether
        /// the text matches the PHONE_REGEX constant; a new Regex is built on each call.
        /// </summary>
        public bool CheckPhone(string phone)
        {
            bool valid = false;
            if (!string.IsNullOrEmpty(phone))
            {
                Regex regex = new Regex(DomainConstants.PHONE_REGEX);
                valid = regex.IsMatch(phone);
            }
            return valid;
        }

        /// <summary>
        /// Uses the same check as the certificate-detail email: null or empty returns false, a
        /// FormatException from MailAddress returns false, and any other parse succeeds.
        /// </summary>
        public bool CheckMail(string mail)
        {
            try
            {
                if (string.IsNullOrEmpty(mail))
                    return false;
                else
                {
                    _ = new MailAddress(mail);
                    return true;
                }
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Resets the shared session to an anonymous state, clearing user, tokens, payment data and
        /// amount, before closing. It runs only as the confirm action of the exit dialog.
        /// </summary>
        private void Close()
        {
            AppSession session = Locator.Current.GetService<AppSession>();
            session.LoginType = LoginType.Anonymous;
            session.User = null;
            session.AccesToken = null;

            session.PayAmount = 0.0;
            session.PaymentProcedureInfo = null;
            session.PaymentStateInfo = null;
            session.TokenType = null;
            session.SimulatedUser = false;

            this.navigator.Close();
        }

        /// <summary>
        /// The check flag, which defaults to true, is passed through unchanged to the view's
        /// dialog.
        /// </summary>
        public void ElectronicNotificationsCheckboxClicked(bool check = true)
        {
            this.View.ShowElectronicNotificationsDialog("ContactData.ElectronicNotificationsDialog.Title.Text",
                            "ContactData.ElectronicNotificationsDialog.Text",
                            "ContactData.ElectronicNotificationsDialog.AcceptBtn.Text",
                            "ContactData.ElectronicNotificationsDialog.CancelBtn.Text",
                            Domain.DomainConstants.DialogType.Info,
                            check);
        }

        public void CloseClicked(bool obligatory)
        {
            // The obligatory flag only changes the description key; the title, buttons and Close
            // action stay the same.
            string? desc = obligatory ? "ContactData.ExitDialogObligatory.Text" : "ContactData.ExitDialog.Text";
            this.View.ShowExitDialog("ContactData.ExitDialog.Title.Text",
                                    desc,
                                    "ContactData.ExitDialog.ExitBtn.Text",
                                    "ContactData.ExitDialog.CancelBtn.Text",
                                    Close,
                                    Domain.DomainConstants.DialogType.Warning);
        }

        public void GoBack()
        {
            this.navigator.GoBack();
        }

        public void InfoViewClicked()
        {
            // OpenExitDialog is handed to the view as the URL handler, so any link the dialog
            // reports first shows the leave-app confirmation.
            this.View.ShowInfoParagraphDialog("ContactData.InfoDialog.Title.Text", "ContactData.InfoDialog.Text", "Webview.Dialog.Continue.Text", OpenExitDialog);
        }

        public void TreatmentAcceptViewClicked()
        {
            this.View.ShowInfoDialog("ContactData.Treatment.Accept.Title", "ContactData.Treatment.Accept.Text",
                "Webview.Dialog.Continue.Text", null, Domain.DomainConstants.DialogType.Info, null, OpenExitDialog);
        }

        /// <summary>
        /// The browser opens only when the user confirms; on cancel nothing is navigated.
        /// </summary>
        private void OpenExitDialog(string url)
        {
            this.View.ShowExitDialog("Webview.Dialog.Title.Text",
                        "Webview.Dialog.Description.Text",
                        "Webview.Dialog.Continue.Text",
                        "Webview.Dialog.Cancel.Text",
                        () => OpenBrowser(url),
                        Domain.DomainConstants.DialogType.Info);
        }

        private void OpenBrowser(string url)
        {
            this.navigator.OpenBrowser(url);
        }

        public void ElectronicNotificationsInfoClicked()
        {
            View.ShowInfoDialog("ContactData.EmailNotificationsDialog.Title.Text",
                "ContactData.EmailNotificationsDialog.Text", "Webview.Dialog.Continue.Text",
                null, Domain.DomainConstants.DialogType.Info, null, OpenExitDialog);
        }
    }
}
