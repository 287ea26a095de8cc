/*
 * Navigation contract for manual debt search: close, go back, or show the PaymentLetter found.
 */
using DRADETO.Domain.Model.Payments;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ISearchDebtsManuallyNavigator : IBaseNavigator
{
    void Close();
    void GoBack();
    void ShowPaymentLetter(PaymentLetter paymentLetter);
}
