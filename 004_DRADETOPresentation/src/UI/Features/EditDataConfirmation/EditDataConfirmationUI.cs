/*
 * View contract for edit-data confirmation: it supplies the document id and shows dialogs or an
 * email dialog.
 */
using static DRADETO.Domain.DomainConstants;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.EditDataConfirmation;

public interface EditDataConfirmationUI : IBaseUI
{
    string GetDocumentId();
    void ShowDialog(string title, string description,
    string btnTitle, Action btnAction, DialogType type);
    void ShowSendEmailDialog(string email);
}
