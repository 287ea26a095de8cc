/*
 * Navigation contract for paying several debts: go back or choose pay mode.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayMultipleDetailsNavigator : IBaseNavigator
{
    void GoBack();

    void GoPayMode();
}
