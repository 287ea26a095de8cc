/*
 * Contract for the payment confirmation screen, which displays a PaymentStateInfo and can show a
 * one-button dialog.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Payments;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PayConfirmation;

public interface PayConfirmationUI : IBaseUI
{
    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);

    void SetData(PaymentStateInfo data);
}
