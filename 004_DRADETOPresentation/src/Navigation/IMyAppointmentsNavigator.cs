/*
 * Navigation contract for the appointments list: make an appointment, open one AppointmentInfo, or
 * open a contact form URL.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IMyAppointmentsNavigator : IBaseNavigator
{
    void OpenMakeAppointment();
    void OpenAppointmentDetail(AppointmentInfo info);
    /// <summary>
    /// The receiver gets UserLogged or UserError from the identity flow.
    /// </summary>
    void OpenIdentity(IIDentityReceiver iDentityPresenter);
    void OpenContactForm(string url);
}
