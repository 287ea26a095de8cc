/*
 * Contract for the PDF screen: a login-dependent header, a one-button dialog, and a save-error
 * dialog that also carries a cancel button label.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PDF
{
    public interface PDFUI : IBaseUI
    {
        void SetHeader(bool isUserLogged);

        void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type);

        void ShowErrorSaveDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction,
            DomainConstants.DialogType type);
    }
}
