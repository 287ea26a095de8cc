/*
 * Contract for the taxes list: it takes TaxInfo items and TaxFiled presentations and switches an
 * info mode. It shows three kinds of dialog: one-button, exit with confirm and cancel labels, and
 * not-logged.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Taxes;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesList
{
    public interface TaxesListUI : IBaseUI
    {
        void SetTaxes(IEnumerable<TaxInfo> data);

        void SetPresentations(List<TaxFiled> data);

        void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type);

        void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction,
            DomainConstants.DialogType type);

        void SetInfoMode(bool info);

        /// <summary>
        /// The dialog has two buttons, and each has its own label and Action.
        /// </summary>
        void ShowNotLoggedDialog(string titleText, string contentText, string loginBtnText,
            Action loginAction, string continueBtnText, Action continueAction);
    }
}
