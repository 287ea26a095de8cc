/*
 * Navigation contract for a filed tax detail: close, open a receipt, or a complementary filing by
 * header code and description.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ITaxesFiledDetailNavigator : IBaseNavigator
{
    void Close();
    void GoToTaxFiledComplementary(string selectedTaxFiledHeaderCode,string taxDescription);
    void OpenReceipt(string base64File);
}
