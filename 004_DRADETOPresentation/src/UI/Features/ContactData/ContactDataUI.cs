/*
 * View contract for contact data: initial popup data, the two notification check states, and exit,
 * notification, info and paragraph dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.ContactData;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.ContactData;

public interface ContactDataUI : IBaseUI
{
    /// <summary>
    /// The fromMyData and checkElectronicNotifications flags arrive with the popup data so the view
    /// can set its first state.
    /// </summary>
    void SetInitialData(ContactDataPopup data, bool fromMyData, bool checkElectronicNotifications);

    /// <summary>
    /// Both arguments share the ContactDataCheckNotications type, one for electronic notifications
    /// and one for notices.
    /// </summary>
    void SetData(ContactDataCheckNotications electronicNotifications, ContactDataCheckNotications notices);

    void ShowExitDialog(string title, string description,
        string continueBtnTitle, string cancelBtnTitle, Action btnAction, DialogType type);

    /// <summary>
    /// The check flag is passed to the dialog together with both button titles.
    /// </summary>
    void ShowElectronicNotificationsDialog(string title, string description,
        string continueBtnTitle, string cancelBtnTitle, DialogType type, bool check);

    /// <summary>
    /// Only title and description are required; type defaults to Warning and every button, close
    /// and URL callback to null.
    /// </summary>
    void ShowInfoDialog(string title, string description,
        string btnTitle = null, Action btnAction = null, DialogType type = DialogType.Warning, Action btnCloseAction = null, Action<string> urlAction = null);

    /// <summary>
    /// urlAction takes a string argument and defaults to null.
    /// </summary>
    void ShowInfoParagraphDialog(string title, string description,
        string btnTitle, Action<string> urlAction = null);
}
