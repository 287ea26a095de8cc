/*
 * View contract for the CSV screen: a generic dialog and a not-supported dialog that also receives
 * a base URL.
 */
using static DRADETO.Domain.DomainConstants;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.CSV;

public interface CSVUI : IBaseUI
{
    void ShowDialog(string title, string description,
    string btnTitle, Action btnAction, DialogType type);

    /// <summary>
    /// Same parameters as ShowDialog except that calvolorBaseUrl replaces the DialogType.
    /// </summary>
    void ShowCSVNotSupported(string title, string description,
    string btnTitle, Action btnAction, string calvolorBaseUrl);
}
