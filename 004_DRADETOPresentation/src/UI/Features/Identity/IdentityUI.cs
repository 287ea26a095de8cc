/*
 * Two contracts: IIDentityReceiver is the callback several navigators take in OpenIdentity,
 * reporting UserLogged or UserError; IdentityUI opens URLs, shows simulate mode and dialogs, and
 * clears the session.
 */
using static DRADETO.Domain.DomainConstants;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.Identity;

public interface IIDentityReceiver
{
    void UserLogged();

    void UserError();
}

public interface IdentityUI : IBaseUI
{
    void OpenUrl(string url);

    public void ShowSimulate();

    void ShowDialog(string title, string description,
        string btnTitle, Action btnAction, DialogType type);

    public void OpenSimpleUrl(string v);

    public void CleanSession();
}
