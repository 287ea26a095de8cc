/*
 * Navigation contract for settings: go back or go to main.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ISettingsNavigator : IBaseNavigator
{
    void GoBack();
    void GoToMain();
}
