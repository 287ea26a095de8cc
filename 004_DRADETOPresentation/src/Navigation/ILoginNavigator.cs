/*
 * Navigation contract for login: go to main or contact data, or open identity.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ILoginNavigator : IBaseNavigator
{
    void GoMain();
    /// <summary>
    /// Takes the concrete LoginPresenter and a simulate flag rather than an IIDentityReceiver.
    /// </summary>
    void OpenIdentity(UI.Features.Login.LoginPresenter loginPresenter, bool simulate);

    void GoContactData();
}
