/*
 * Contract for the WebXatbot view: it opens a URL and shows a dialog with an optional close
 * Action. It also shows an exit dialog with confirm and cancel labels.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.WebXatbot
{
    public interface WebXatbotUI : IBaseUI
    {
        void OpenUrl(string url);

        void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type, Action? btnClose = null);

        void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction,
            DomainConstants.DialogType type);
    }
}
