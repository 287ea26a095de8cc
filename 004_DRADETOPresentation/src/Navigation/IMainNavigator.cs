/*
 * Navigation contract for the main screen: force close, or show a MainState together with its
 * MainPresenter.
 */
using DRADETO.Domain.Model.Main;
using DRADETO.Presentation.UI.Features.Main;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IMainNavigator : IBaseNavigator
{
    void ForceClose();
    void ShowState(MainState selectedState, MainPresenter mainPresenter);
}
