/*
 * Loads one appointment's detail and handles its cancel, document and back actions. SetData must
 * store the appointment id before OnCreate, which then runs in order: build an office
 * code-to-description map, find the appointment in the logged user's list and swap its
 * DescriptionTeci code for the mapped description, load the detail and copy that description into
 * its Topic, and load the QR. Each failed response shows an error dialog on the view, and later
 * steps still run after an earlier one fails. Cancelling and opening a document reach the
 * navigator only when the use case succeeds.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.AppointmentDetail;

public class AppointmentDetailPresenter : BasePresenter<AppointmentDetailUI, IAppointmentDetailNavigator>
{
    private readonly AppSession appSession;
    private readonly GetAppointmentDetailUseCase getAppointmentDetailUseCase;
    private readonly GetAppointmentQRUseCase getAppointmentQRUseCase;
    private readonly GetUserUseCase getUserUseCase;
    private readonly GetNewAppointmentRequestDataUseCase getAppointmentTypesUseCase;
    /// <summary>
    /// Built once by GetProcedures and null until a successful load; while null, DescriptionTeci is
    /// left untranslated.
    /// </summary>
    private Dictionary<string, string> officesMap = null;
    private readonly GetAppointmentsUseCase getAppointmentsUseCase;
    private readonly CancelAppointmentUseCase cancelAppointmentUseCase;
    private readonly GetAppointmentDocumentUseCase getAppointmentDocumentUseCase;

    /// <summary>
    /// Set by SetData and used by the list match, detail, QR and cancel flow.
    /// </summary>
    private string appointmentId;
    /// <summary>
    /// Filled by GetAppointmentDetail and passed to CancelAppointment, so it is null if the detail
    /// load failed.
    /// </summary>
    private Domain.Model.Appointment.AppointmentDetail appointment;
    /// <summary>
    /// The list entry matching appointmentId; null when not logged in or when no entry matches,
    /// which leaves Topic null.
    /// </summary>
    private AppointmentInfo appointmentInfo;

    /// <summary>
    /// All dependencies come from the service locator at construction; none is injected through
    /// parameters.
    /// </summary>
    public AppointmentDetailPresenter()
    {
        appSession = Locator.Current.GetService<AppSession>();
        getAppointmentDetailUseCase = Locator.Current.GetService<GetAppointmentDetailUseCase>();
        getAppointmentQRUseCase = Locator.Current.GetService<GetAppointmentQRUseCase>();
        getUserUseCase = Locator.Current.GetService<GetUserUseCase>();
        cancelAppointmentUseCase = Locator.Current.GetService<CancelAppointmentUseCase>();
        getAppointmentTypesUseCase = Locator.Current.GetService<GetNewAppointmentRequestDataUseCase>();
        getAppointmentsUseCase = Locator.Current.GetService<GetAppointmentsUseCase>();
        getAppointmentDocumentUseCase = Locator.Current.GetService<GetAppointmentDocumentUseCase>();
    }

    public void SetData(string appointmentId)
    {
        this.appointmentId = appointmentId;
    }

    /// <summary>
    /// Order matters: the map must exist before the list entry is translated, and the entry must
    /// exist before the detail copies its Topic.
    /// </summary>
    public override async void OnCreate()
    {
        base.OnCreate();
        View.ShowLoading();

        await GetProcedures();
        await GetAndSetAppointmentInfo();
        await GetAppointmentDetail();
        // GetAppointmentQR shows and hides loading itself, then the hide below runs once more.
        await GetAppointmentQR();

        View.HideLoading();
    }

    /// <summary>
    /// Public and repeatable: once the map exists, later calls return without a request.
    /// </summary>
    public async Task GetProcedures()
    {
        if (officesMap != null)
            return;

        var response = await getAppointmentTypesUseCase.Execute();
        // ErrorCode above zero is failure; the map then stays null and no translation happens
        // later.
        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage,
                response.Message,
                "Dialog.OkButton.Text",
                null,
                DialogType.Error);
            return;
        }

        this.officesMap = new Dictionary<string, string>();
        foreach (var office in response.Data)
        {
            // Catalan uses Description; other languages prefer ESDescription and fall back to
            // Description when it is null. Duplicate codes overwrite, so the last entry wins.
            // Example: code "X" with Description "A" and ESDescription null maps to "A" in every
            // language.
            if (LocalizationExtension.GetSelectedLang() == Language.LanguageCA)
            {
                officesMap[office.Code] = office.Description;
            }
            else
            {
                if (office.ESDescription != null)
                    officesMap[office.Code] = office.ESDescription;
                else
                    officesMap[office.Code] = office.Description;
            }

        }
    }

    private async Task GetAndSetAppointmentInfo()
    {
        // Other login types skip the list, so appointmentInfo stays null and the detail's Topic is
        // null.
        if (appSession.LoginType == LoginType.Logged)
        {
            // Today's local date is sent as eight digits, year, month then day.
            var response = await getAppointmentsUseCase.Execute("P", DateTime.Now.ToString("yyyyMMdd"));

            // Handling runs on the main thread because it may show a dialog on the view.
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                ProcessResponse(response,
                    actionError: () =>
                    {
                        View.ShowDialog(response.TitleMessage,
                            response.Message,
                            "Dialog.OkButton.Text",
                            null,
                            DialogType.Error);
                    }, actionOk: () =>
                    {
                        // Every entry is checked; if several share the id, the last one is kept.
                        // The entry itself is edited, so its DescriptionTeci holds the description
                        // afterwards, not the code.
                        response.Data.ToList().ForEach(x =>
                        {
                            if (x.AppointmentId == appointmentId)
                            {
                                // Translation needs a built map, a non-null code and a hit;
                                // otherwise the raw value stays.
                                if (officesMap != null && x.DescriptionTeci != null && officesMap.TryGetValue(x.DescriptionTeci, out var officeDescription))
                                    x.DescriptionTeci = officeDescription;
                                appointmentInfo = x;
                            }
                        });
                    });
            });
        }
    }

    /// <summary>
    /// Three outcomes: ErrorCode above zero runs actionError, or nothing when it is null; otherwise
    /// a non-empty Messages list shows its first Title and Subtitle as an error dialog and skips
    /// actionOk; only a clean response reaches actionOk.
    /// </summary>
    private void ProcessResponse(TaskGenericResponse response, System.Action actionError, System.Action actionOk)
    {
        if (response.ErrorCode > 0)
        {
            if (actionError != null)
            {
                actionError(); return;
            }
            return;
        }

        if (response.Messages != null && response.Messages.Count() > 0)
        {
            View.ShowDialog(response.Messages.ElementAt(0).Title,
                                 response.Messages.ElementAt(0).Subtitle,
                                 "Dialog.OkButton.Text",
                                 null,
                                 DialogType.Error);
            return;
        }

        if (actionOk != null)
        {
            actionOk();
        }
    }

    private async Task GetAppointmentDetail()
    {
        var userInfo = getUserUseCase.Execute();
        // The user's NifPresentador is sent alongside the appointment id.
        var response = await getAppointmentDetailUseCase.Execute(appointmentId, userInfo.NifPresentador);
        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage,
                response.Message,
                "Dialog.OkButton.Text",
                null,
                DialogType.Error);
            return;
        }

        appointment = response.Data;
        // Topic is the translated office description from the list entry, or null when no entry
        // was found.
        appointment.Topic = this.appointmentInfo?.DescriptionTeci;
        View.SetAppointmentDetail(appointment);
    }

    private async Task GetAppointmentQR()
    {
        View.ShowLoading();
        var response = await getAppointmentQRUseCase.Execute(appointmentId);
        View.HideLoading();

        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage,
                response.Message,
                "Dialog.OkButton.Text",
                null,
                DialogType.Error);
            return;
        }

        View.SetAppointmentQR(response.Data.QR);
    }

    public async Task CancelAppointment()
    {
        View.ShowLoading();
        // Sends the detail loaded in OnCreate; on failure the screen stays open with the dialog,
        // on success it closes.
        var response = await cancelAppointmentUseCase.Execute(appointment);
        View.HideLoading();

        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage,
                response.Message,
                "Dialog.OkButton.Text",
                null,
                DialogType.Error);
            return;
        }

        navigator.Close();
    }

    public void ShowDocument(string appointmentId, string documentId, string nif)
    {
        // Starts GetDocumentsAsync without awaiting it, so ShowDocument returns at once and any
        // failure surfaces only inside that task.
        GetDocumentsAsync(appointmentId, documentId, nif).ConfigureAwait(false);
    }

    /// <summary>
    /// The parameters shadow the fields, so the id passed in, not the stored one, is sent.
    /// </summary>
    private async Task GetDocumentsAsync(string appointmentId, string documentId, string nif)
    {
        View.ShowLoading();
        var response = await getAppointmentDocumentUseCase.Execute(appointmentId, documentId, nif);
        View.HideLoading();

        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage,
                response.Message,
                "Dialog.OkButton.Text",
                null,
                DialogType.Error);
            return;
        }

        // Hands the fetched document's Base64File to the navigator to display.
        navigator.OpenDocument(response.Data.Base64File);
    }

    public void BackClicked()
    {
        navigator.Close();
    }

    public void OpenUrl(string url)
    {
        // new Uri throws for a null or relative string before any launch, and the launch task is
        // not awaited.
        Launcher.OpenAsync(new Uri(url));
    }
}
