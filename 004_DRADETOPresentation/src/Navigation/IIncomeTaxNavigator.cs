/*
 * Navigation contract for income tax: go back or open a URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IIncomeTaxNavigator : IBaseNavigator
{
    void GoBack();
    void OpenBrowser(string url);
}
