/*
 * Navigation contract for certificate detail: close, open a document, go to the office finder or
 * to manual payment.
 */
using Presentation.Navigation.Base;
namespace DRADETO.Presentation.Navigation;

public interface ICertificateDetailNavigator : IBaseNavigator
{
    void Close();
    void OpenDocument(string base64);
    void GoToOfficeFinder();
    void GoToPayManual();
}
