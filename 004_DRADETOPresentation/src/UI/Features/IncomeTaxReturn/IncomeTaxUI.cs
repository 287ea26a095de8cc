/*
 * View contract for income tax, which only shows an exit dialog with confirm and cancel titles.
 */
using static DRADETO.Domain.DomainConstants;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.IncomeTaxReturn;

public interface IncomeTaxUI : IBaseUI
{
    void ShowExitDialog(string title, string description,
        string btnTitle, string btnCancel, Action btnAction, DialogType type);
}
