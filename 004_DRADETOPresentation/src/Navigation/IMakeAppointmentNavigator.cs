/*
 * Navigation contract for making an appointment: close or open a document string.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IMakeAppointmentNavigator : IBaseNavigator
{
    void Close();
    void OpenDocument(string base64File);
}
