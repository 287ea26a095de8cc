/*
 * View contract for certificates: fill the type and language lists and show error or exit dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Certificates;
using Presentation.UI.Base;
using System;
using System.Collections.Generic;

namespace DRADETO.Presentation.UI.Features.Certificates;

public interface CertificatesUI : IBaseUI
{
    void ShowDialog(string title, string description,
    string btnTitle, Action btnAction, DialogType type);
    void SetCertificateTypes(List<CertificateType> certificateTypes);
    void SetCertificateLanguages(List<CertificateLanguage> certificateLanguages);
    /// <summary>
    /// Takes both confirm and cancel titles, with btnAction as the only callback.
    /// </summary>
    void ShowExitDialog(string title, string description,
        string btnTitle, string btnCancel, Action btnAction, DialogType type);
}
