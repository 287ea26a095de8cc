/*
 * Contract for scan help: CaptureCode is asynchronous and returns a Task that callers can await.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.ScanCodeHelp;

public interface ScanCodeHelpUI : IBaseUI
{
    Task CaptureCode();

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);
}
