/*
 * Navigation contract for web payment, which only declares Close.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IWebPaymentNavigator : IBaseNavigator
{
    void Close();
}
