/*
 * Navigation contract for the current account screen: go back or finish the payment.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ICurrentAccountNavigator: IBaseNavigator
{
    void GoBack();
    void GoFinishPayment();
}
