/*
 * Lets the user email a set of documents, open a proof document as a PDF, and have the email
 * dialog prefilled with the address stored in the user's data. Each action calls one domain use
 * case, wraps the await in the view's loading indicator, and reports failure through the
 * response's title and message. SendEmail checks the address format with CheckEmail before
 * starting the send on a thread-pool task.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MyData;
using DRADETO.Domain.Model.Proof;
using DRADETO.Domain.UseCase;
using ServiceLocator;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace DRADETO.Presentation.UI.Features.EditDataConfirmation
{
    public class EditDataConfirmationPresenter : BasePresenter<EditDataConfirmationUI, IEditDataConfirmationNavigator>
    {
        private readonly DRADETO.Domain.UseCase.SendEmailDocumentsUseCase sendEmailDocumentsUseCase;
        private GetProofUseCase getProofUseCase;
        private readonly DRADETO.Domain.UseCase.GetMyDataUseCase getMyDataUseCase;

        public EditDataConfirmationPresenter()
        {
            sendEmailDocumentsUseCase = Locator.Current.GetService<SendEmailDocumentsUseCase>();
            getProofUseCase = Locator.Current.GetService<GetProofUseCase>();
            getMyDataUseCase = Locator.Current.GetService<DRADETO.Domain.UseCase.GetMyDataUseCase>();
        }

        /// <summary>
        /// The format check runs on the caller's thread. Only a well-formed address starts the
        /// background send, and a bad one gets a format error dialog at once.
        /// </summary>
        public void SendEmail(string email, List<string> listCsvDocuments)
        {
            if (CheckEmail(email))
            {
                Task.Run(async () =>
                {
                    await SendEmailAsync(email, listCsvDocuments);
                });
            }
            else
            {
                View.ShowDialog("GenericErrorDialog.Title.Text", "MakeAppointment.StepDataForm.FormatError.Text", "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error);
            }
        }

        public void GetPaymentProof()
        {
            // Reads the document id on the calling thread before handing the request to a
            // thread-pool task.
            var documentId = View.GetDocumentId();

            Task.Run(async () =>
            {
                await GetPaymentProofAsync(documentId);
            });
        }

        public void GoBack()
        {
            navigator.GoBack();
        }

        private async Task SendEmailAsync(string emailAddress, List<string> listCsvDocuments)
        {
            // Input made only of whitespace gets an informational dialog, and no request is sent.
            if (emailAddress.Trim().Equals(""))
            {
                View.ShowDialog("EditData.FieldsNotFilledDialogTitle.Text", "EditDataConfirmation.EmailEmptyDescription.Text", "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Info);
            }
            else
            {
                View.ShowLoading();

                var response = await sendEmailDocumentsUseCase.Execute(emailAddress, listCsvDocuments);

                View.HideLoading();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (response.ErrorCode > 0)
                    {
                        View.ShowDialog(response.TitleMessage,
                            response.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error);
                    }
                    else
                    {
                        // Success is confirmed with a dialog built from localization keys rather
                        // than from the response.
                        View.ShowDialog("EditDataConfirmation.EmailSendTitle.Text",
                           "EditDataConfirmation.EmailSendDescription.Text", "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Success);
                    }
                });
            }
        }

        public void ShowEmailDialog()
        {
            // Starts the load without awaiting it, so the method returns at once and the dialog
            // opens when GetData finishes.
            GetData().ConfigureAwait(false);
        }

        private async Task GetData()
        {
            View.ShowLoading();
            TaskGenericResponse<User> response = await getMyDataUseCase.Execute();
            View.HideLoading();
            // On failure the dialog still opens, with an empty address for the user to fill in.
            // Otherwise it is prefilled from NotificacionNEGeneral.Email.
            View.ShowSendEmailDialog(response.ErrorCode > 0 ? string.Empty : response.Data.NotificacionNEGeneral.Email);
        }

        private async Task GetPaymentProofAsync(string documentId)
        {
            View.ShowLoading();
            // The second argument is passed as null. On success, the returned Base64File goes to
            // the navigator to be shown as a PDF.
            TaskGenericResponse<ProofInfo> response = await getProofUseCase.Execute(documentId, null);
            View.HideLoading();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                    View.ShowDialog(response.TitleMessage,
                        response.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error);
                else
                    navigator.ShowPDF(response.Data.Base64File);
            });
        }
        /// <summary>
        /// Devuelve true or false, comprueba si el email es correcto o no
        /// </summary>
        public bool CheckEmail(string mail)
        {
            try
            {
                // MailAddress throws ArgumentNullException or ArgumentException, not
                // FormatException, for null or empty input, so those cases are rejected before
                // construction.
                if (string.IsNullOrEmpty(mail)) return false;
                // Construction serves only as a parser. Any string MailAddress accepts, such as
                // "a@b", counts as valid.
                new System.Net.Mail.MailAddress(mail);

                return true;
            }
            catch (System.FormatException)
            {
                return false;
            }
        }

    }
}
