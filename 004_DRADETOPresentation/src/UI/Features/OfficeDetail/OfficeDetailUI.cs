/*
 * Contract for the office detail screen, with a two-button dialog and a ShowThreeButtonDialog
 * method that receives two Actions.
 */
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.OfficeDetail;

public interface OfficeDetailUI : IBaseUI
{
    void ShowDialog(
        string titleText,
        string contentText,
        string loginBtnText,
        Action loginAction,
        string continueBtnText,
        Action continueAction);

    void ShowThreeButtonDialog(Action incomeTaxAction, Action continueAction);
}
