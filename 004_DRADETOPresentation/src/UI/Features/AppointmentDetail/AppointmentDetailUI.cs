/*
 * View contract driven by AppointmentDetailPresenter: it receives the loaded detail and the QR
 * string and shows error dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Appointment;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.AppointmentDetail;

public interface AppointmentDetailUI : IBaseUI
{
    void SetAppointmentDetail(Domain.Model.Appointment.AppointmentDetail data);

    void SetAppointmentQR(string qr);

    /// <summary>
    /// The presenter passes "Dialog.OkButton.Text" as the button title and a null action for every
    /// error.
    /// </summary>
    void ShowDialog(string title, string description,
        string btnTitle, System.Action btnAction, DialogType type);

    void ShowExternalUrlDialog(string url);
}
