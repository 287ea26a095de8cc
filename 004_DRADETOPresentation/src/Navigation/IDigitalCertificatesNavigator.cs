/*
 * Navigation contract for digital certificates: return from login, close, or open a URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IDigitalCertificatesNavigator : IBaseNavigator
{
    void GoBackFromLogin();
    void Close();
    void OpenBrowser(string url);
}
