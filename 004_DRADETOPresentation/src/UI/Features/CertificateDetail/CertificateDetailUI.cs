/*
 * View contract for certificate detail: show the detail, a pending certificate state, dialogs, or
 * an email dialog for a given address.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Certificates;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.CertificateDetail;

public interface CertificateDetailUI : IBaseUI
{
    void SetCertificateDetail(Domain.Model.Certificates.CertificateDetail certificateDetail);
    void ShowPendentCertificate();
    void ShowDialog(string title, string description,
        string btnTitle, Action btnAction, DialogType type);
    void ShowSendEmailDialog(string email);
}
