/*
 * Navigation contract for the debts list: close, scan a code, pick a pay mode, or open the detail
 * of one DebtInfo or a list of them.
 */
using DRADETO.Domain.Model.Debts;
using System.Collections.Generic;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IDebtsListNavigator : IBaseNavigator
{
    void Close();
    void GoToMultiplePayDetail(List<DebtInfo> debts);
    void ShowDebtDetail(DebtInfo debt);
    void GoToScanCode();
    void GoPayMode();
}
