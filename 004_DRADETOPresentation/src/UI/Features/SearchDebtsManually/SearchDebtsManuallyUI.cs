/*
 * Contract for manual debt search: callers pull the chosen SearchBy and the entered SearchDebtInfo
 * from the view, and can show dialogs.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Payments;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.SearchDebtsManually;

public interface SearchDebtsManuallyUI : IBaseUI
{
    SearchBy GetSearchBy();
    SearchDebtInfo GetDebtInfo();

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);
}
