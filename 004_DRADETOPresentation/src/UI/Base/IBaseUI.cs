using DRADETO.Domain;

namespace Presentation.UI.Base;

/// <summary>
/// What every screen offers its presenter: the loading overlay and the plain dialogs.
/// </summary>
public interface IBaseUI
{
    void ShowLoading(int type = 0);

    void HideLoading(int type = 0);

    void ShowDialog(string title, string content, string acceptButtonTextId = null, Action acceptButtonAction = null,
        DomainConstants.DialogType dialogtype = DomainConstants.DialogType.Error, Action onDismissAction = null);

    void ShowExitDialog(string title, string content, string acceptButtonTextId, string cancelButtonTextId, Action acceptButtonAction,
        DomainConstants.DialogType dialogtype);
}
