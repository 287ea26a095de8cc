/*
 * Navigation contract for manual payment: close, scan code help, debt search, or the detail of one
 * DebtInfo.
 */
using DRADETO.Domain.Model.Debts;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPayManualModeNavigator : IBaseNavigator
{
    void Close();
    void GoToScanCodeHelp();
    void GoSearchDebt();
    void GoToDebtDetail(DebtInfo debt);
}
