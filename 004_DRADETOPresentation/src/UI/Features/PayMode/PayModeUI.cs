/*
 * Contract for choosing a payment mode: it lists the allowed PaymentMethods and shows dialogs
 * whose close action is optional.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Payments;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PayMode;

public interface PayModeUI : IBaseUI
{
    void SetAllowedMethods(IEnumerable<PaymentMethods> data);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type, Action? btnCloseAction = null);
}
