/*
 * Navigation contract for the web screen: close, show a PDF string, or open a browser URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IWebNavigator : IBaseNavigator
{
    void Close();

    void ShowPDF(string base64String);

    void OpenBrowser(string url);
}
