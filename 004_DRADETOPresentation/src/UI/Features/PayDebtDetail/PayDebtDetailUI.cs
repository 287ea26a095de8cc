/*
 * Contract for the debt detail screen: it lists DebtDocument items, shows a dialog with an
 * optional accessibility label, and shows an exit dialog with confirm and cancel labels.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Debts;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PayDebtDetail;

public interface PayDebtDetailUI : IBaseUI
{
    void ShowDialog(
        string title,
        string description,
        string btnTitle,
        Action btnAction,
        DomainConstants.DialogType type,
        string? btnActionAccessibilityLabel = null);

    void SetDocuments(IEnumerable<DebtDocument> documents);

    void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction,
        DomainConstants.DialogType type);
}
