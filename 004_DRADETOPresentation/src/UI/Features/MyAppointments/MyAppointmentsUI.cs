/*
 * Contract for the appointments screen, which receives a list of AppointmentInfo and the login
 * state and can show two kinds of dialog.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Appointment;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.MyAppointments
{
    public interface MyAppointmentsUI : IBaseUI
    {
        void SetAppointments(List<AppointmentInfo> dates);

        void SetIsLogged(bool isUserLogged);

        void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type);

        /// <summary>
        /// The dialog has two buttons, and each has its own text and Action to run.
        /// </summary>
        void ShowNotLoggedDialog(string titleText, string contentText, string loginBtnText,
            Action loginAction, string continueBtnText, Action continueAction);
    }
}
