/*
 * Navigation contract for choosing a payment mode: close, go back, finish, go to current account,
 * or open web payment.
 */
using DRADETO.Presentation.UI.Features.WebPayment;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayModeNavigator : IBaseNavigator
{
    void Close();
    void GoBack();
    void GoFinishPayment();
    void GoToCurrentAccount();
    /// <summary>
    /// The IWebPaymentReceiver passed here is the object the web payment flow reports back to.
    /// </summary>
    void OpenWebPayment(string url, IWebPaymentReceiver receiver);
}
