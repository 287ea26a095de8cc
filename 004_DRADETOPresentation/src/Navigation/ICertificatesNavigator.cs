/*
 * Navigation contract for certificates: close, open a detail chosen by certificate type and
 * language, or open a URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ICertificatesNavigator : IBaseNavigator
{
    void Close();
    void GoToCertificateDetail(string certificateType, string language);
    void OpenBrowser(string url);
}
