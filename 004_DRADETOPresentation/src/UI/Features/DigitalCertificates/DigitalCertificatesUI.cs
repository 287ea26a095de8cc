/*
 * View contract for digital certificates: list them, ask for a password for a file, and show
 * install, biometry, enrolment and support errors.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.DigitalCertificates;
using System;
using System.Collections.Generic;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.DigitalCertificates;

public interface DigitalCertificatesUI : IBaseUI
{
    /// <summary>
    /// Receives the certificate file as raw bytes for the password step.
    /// </summary>
    void ShowPasswordScreen(byte[] file);

    void ShowDialog(string title, string description,
       string btnTitle, Action btnAction, DialogType type);

    void ShowExitDialog(string title, string description,
        string btnTitle, string btnCancel, Action btnAction, DialogType type, bool recharge = true);

    void SetCertificates(IEnumerable<CertInfo> certificates);
    void ShowInstallationErrorDialog();
    /// <summary>
    /// The biometry and enrolment error dialogs both take the action their button runs.
    /// </summary>
    void ShowNoBiometryErrorDialog(Action btnAction);
    void ShowNoEnrolledErrorDialog(Action btnAction);
    /// <summary>
    /// Tells the view whether the screen was reached from login.
    /// </summary>
    void SetFromLogin(bool fromLogin);
    void ShowNoSupportedCertificateErrorDialog();
    void ShowCerticateErrorDialog();
    void SetPreviousViewKey(string key);
}
