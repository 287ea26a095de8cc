/*
 * View contract for the main screen: react to language changes, update tabs for a MainState, and
 * show dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Main;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.Main;

public interface MainUI : IBaseUI
{
    void LanguageChanged();

    /// <summary>
    /// MainState is the same type IMainNavigator.ShowState receives.
    /// </summary>
    void UpdateTabUI(MainState newStateSelected);
    void ShowDialog(string title, string description,
    string btnTitle, Action btnAction, DialogType type);
}
