/*
 * Declares what the appointment flow's view must offer: it takes offices with a central office, a
 * date's available hours, procedures, user details and a draft to confirm. It also shows, hides
 * and titles steps, and shows dialogs. Control comes back to the caller only through the Action
 * callbacks passed to the dialog and calendar methods.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Model.Maps;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.MakeAppointment;

public interface MakeAppointmentUI : IBaseUI
{
    void SetOfficeList(IEnumerable<OfficeData> data, OfficeData centralOffice);

    void SetDayAndHoursAvailables(string date, IEnumerable<AppointmentHour> hours);

    void SetProcedures(IEnumerable<AppointmentProcedure> data);

    void SetUserInfo(UserInfo user, bool hasNotarialDocument, bool mailMandatory);

    void SetConfirmViewData(AppointmentDraft appointmentInfo);

    void ShowStep(AppointmentStepEnum step);

    void HideStep(AppointmentStepEnum step);

    void UpdateTitleStep(string title);

    /// <summary>
    /// Callers may leave out btnCloseAction and btnActionAccessibilityLabel, since both default to
    /// null; btnAction is always required.
    /// </summary>
    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type, Action? btnCloseAction = null, string? btnActionAccessibilityLabel = null);

    void ShowAppointmentCreatedDialog(string title, string description,
        string btnTitle, string btnCloseTitle, Action btnAction, DomainConstants.DialogType type,
        Action? btnCloseAction);

    void SaveCalendar(Action whenAdded);

    void SetProvinces(List<Pair> data);

    void SetMunicipalities(List<Pair> data);

    void SetAppointmentNotaryList(List<Pair> data);

    void ShowExternalUrlDialog(string url);
}
