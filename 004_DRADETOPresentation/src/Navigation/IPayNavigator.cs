/*
 * Navigation contract for payment: open debts, manual payment, or identity with an
 * IIDentityReceiver.
 */
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayNavigator : IBaseNavigator
{
    void OpenDebts();
    void OpenPayManual();
    void OpenIdentity(IIDentityReceiver iDentityPresenter);
}
