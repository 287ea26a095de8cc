/*
 * Navigation contract for the appointment detail screen: open a document or close.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IAppointmentDetailNavigator : IBaseNavigator
{
    void OpenDocument(string base64File);
    void Close();
}
