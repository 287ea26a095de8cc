/*
 * Shows the detail of one certificate and lets the user email its documents. SetData must come
 * before OnCreate, because OnCreate starts the detail request with the stored type and language.
 * The email flow has two steps. ShowEmailDialog fetches the user's data to pre-fill the address,
 * then SendDocument checks the address and sends the documents on a background task. Only the
 * final result dialog of the send is marshalled to the main thread. The other calls come back on
 * the await continuation.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using ServiceLocator;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.CertificateDetail;

/// <summary>
/// Presenter to manage View CertificateDetail and connection to BBDD.
/// </summary>
public class CertificateDetailPresenter : BasePresenter<CertificateDetailUI, ICertificateDetailNavigator>
{
    private readonly GetCertificateDetailUseCase getCertificateDetailUseCase;
    private readonly SendEmailDocumentsUseCase sendEmailDocumentsUseCase;
    private readonly GetMyDataUseCase getMyDataUseCase;
    /// <summary>
    /// Set only through SetData; it stays null when SetData is not called before OnCreate.
    /// </summary>
    private string certificateType;
    private string lang;

    /// <summary>
    /// Constructor method for Presenter.
    /// </summary>
    public CertificateDetailPresenter()
    {
        this.getCertificateDetailUseCase = Locator.Current.GetService<GetCertificateDetailUseCase>();
        this.sendEmailDocumentsUseCase = Locator.Current.GetService<SendEmailDocumentsUseCase>();
        this.getMyDataUseCase = Locator.Current.GetService<GetMyDataUseCase>();
    }

    public void SetData(string certificateType, string lang)
    {
        this.certificateType = certificateType;
        this.lang = lang;
    }

    public override void OnCreate()
    {
        base.OnCreate();

        // The task is discarded, so OnCreate returns before the detail has loaded.
        _ = GetCertificateDetailAsync();
    }

    private async Task GetCertificateDetailAsync()
    {
        this.View.ShowLoading();

        TaskGenericResponse<Domain.Model.Certificates.CertificateDetail> response = await this.getCertificateDetailUseCase.Execute(this.certificateType, this.lang);

        this.View.HideLoading();
        if (response.ErrorCode > 0)
        {
            // This specific error message shows the pending-certificate view instead of a dialog.
            // Any other error shows a dialog whose button closes the screen through BackClicked.
            if (response.Message == "CERTIFICAT.ERROR_VALIDACION_CERTIFICAT")
            {
                this.View.ShowPendentCertificate();
            }
            else
            {
                this.View.ShowDialog(response.TitleMessage,
                                        response.Message,
                                        "Dialog.OkButton.Text",
                                        this.BackClicked,
                                        Domain.DomainConstants.DialogType.Alert);
            }
        }
        else
        {
            this.View.SetCertificateDetail(response.Data!);
        }
    }

    /// <summary>
    /// View back click request.
    /// </summary>
    public void BackClicked()
    {
        this.navigator.Close();
    }

    public void ShowEmailDialog()
    {
        _ = GetData();
    }

    private async Task GetData()
    {
        this.View.ShowLoading();
        TaskGenericResponse<Domain.Model.MyData.User> response = await this.getMyDataUseCase.Execute();
        this.View.HideLoading();
        // If the user lookup fails, the dialog opens with an empty address instead of an error.
        this.View.ShowSendEmailDialog(response.ErrorCode > 0 ? string.Empty : response.Data!.NotificacionNEGeneral.Email);
    }

    public void OpenDocument(string base64)
    {
        this.navigator.OpenDocument(base64);
    }

    public void SendDocument(string email, List<string> listCsvDocuments)
    {
        if (CheckEmail(email))
        {
            // The send runs on the thread pool. This means the ShowLoading and HideLoading calls
            // inside SendEmailAsync run off the main thread, while its result dialog is dispatched
            // back.
            _ = Task.Run(async () => await SendEmailAsync(email, listCsvDocuments));
        }
        else
        {
            // An address that fails CheckEmail never reaches the use case; it only shows a format
            // error.
            this.View.ShowDialog("GenericErrorDialog.Title.Text",
                                "MakeAppointment.StepDataForm.FormatError.Text",
                                "Dialog.OkButton.Text",
                                null,
                                Domain.DomainConstants.DialogType.Alert);
        }
    }

    /// <summary>
    /// Null or empty returns false. Otherwise the text is parsed with MailAddress, and a
    /// FormatException also returns false. Exceptions of any other type are not caught here.
    /// </summary>
    private bool CheckEmail(string mail)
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

    private async Task SendEmailAsync(string emailAddress, List<string> listCsvDocuments)
    {
        // The address is compared after trimming, so a whitespace-only address shows the
        // empty-field dialog instead of sending.
        if (emailAddress.Trim().Equals(""))
        {
            this.View.ShowDialog("EditData.FieldsNotFilledDialogTitle.Text",
                                        "EditDataConfirmation.EmailEmptyDescription.Text",
                                        "Dialog.OkButton.Text",
                                        null,
                                        Domain.DomainConstants.DialogType.Info);
        }
        else
        {
            this.View.ShowLoading();
            TaskGenericResponse<bool> response = await this.sendEmailDocumentsUseCase.Execute(emailAddress, listCsvDocuments);

            this.View.HideLoading();

            // A positive ErrorCode shows the server's title and message. Otherwise a fixed success
            // dialog is shown.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                {
                    this.View.ShowDialog(response.TitleMessage,
                                            response.Message,
                                            "Dialog.OkButton.Text",
                                            null,
                                            Domain.DomainConstants.DialogType.Alert);
                }
                else
                {
                    this.View.ShowDialog("EditDataConfirmation.EmailSendTitle.Text",
                                            "EditDataConfirmation.EmailSendDescription.Text",
                                            "Dialog.OkButton.Text",
                                            null,
                                            Domain.DomainConstants.DialogType.Success);
                }
            });
        }
    }

    public void GoToOfficeFinder()
    {
        this.navigator.GoToOfficeFinder();
    }

    public void GoToPayManual()
    {
        this.navigator.GoToPayManual();
    }
}
