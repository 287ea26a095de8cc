/*
 * View contract for the debts list: fill both lists, switch list mode, and show info or generic
 * dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Debts;
using System;
using System.Collections.Generic;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.DebtsList;

public interface DebtsListUI : IBaseUI
{
    /// <summary>
    /// Two lists, each with its own total count, are set in one call.
    /// </summary>
    void SetDebts(IEnumerable<DebtInfo> data, int totalDebts, IEnumerable<DebtInfo> dataPayed, int totalPayed);
    void SetListMode(bool debts);
    void ShowInfoDialog(string titleText, string contentText);
    void ShowDialog(string title, string description,
        string btnTitle, Action btnAction, DialogType type);
}
