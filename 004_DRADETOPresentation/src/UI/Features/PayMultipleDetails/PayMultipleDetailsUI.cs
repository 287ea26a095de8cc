/*
 * Contract for the multiple-debt detail screen, with a SetDebts call that takes no arguments and a
 * one-button dialog.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PayMultipleDetails;

public interface PayMultipleDetailsUI : IBaseUI
{
    void SetDebts();

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);
}
