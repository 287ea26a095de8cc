/*
 * Navigation contract for one debt's payment detail: close, go back, choose pay mode, or open a
 * receipt string.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayDebtDetailNavigator : IBaseNavigator
{
    void Close();
    void GoBack();
    void GoPayMode();
    void OpenReceipt(string base64File);
}
