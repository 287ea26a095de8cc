/*
 * Navigation contract for filed tax headers: close or open one detail by header code and
 * definition.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ITaxesFiledHeaderListNavigator : IBaseNavigator
{
    void Close();
    void GoToTaxFiledDetail(string selectedTaxFiledHeaderCode, string selectedTaxFiledDefinition);
}
