/*
 * Navigation contract for simulators: close or open a URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ISimulatorsNavigator : IBaseNavigator
{
    void Close();
    void OpenUrl(string url);
}
