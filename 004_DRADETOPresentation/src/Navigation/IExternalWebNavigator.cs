/*
 * Navigation contract for the external web screen, which only declares Close.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IExternalWebNavigator : IBaseNavigator
{
    void Close();
}
