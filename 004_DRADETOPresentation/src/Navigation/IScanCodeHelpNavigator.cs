/*
 * Navigation contract for scan code help: back, close, debt search, or show a PaymentLetter.
 */
using DRADETO.Domain.Model.Payments;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IScanCodeHelpNavigator : IBaseNavigator
{
    void GoBack();
    void Close();
    void GoSearchDebt();
    void ShowPaymentLetter(PaymentLetter data);
}
