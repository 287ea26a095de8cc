/*
 * Navigation contract for payment confirmation: close or open a receipt string.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayConfirmationNavigator : IBaseNavigator
{
    void Close();
    void OpenReceipt(string base64File);
}
