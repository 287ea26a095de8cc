/*
 * View contract for documents: fill the list and show generic or delete-confirmation dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Documents;
using System;
using System.Collections.Generic;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Documents;

public interface DocumentsUI : IBaseUI
{
    void SetDocuments(IEnumerable<Document> list);
    void ShowDialog(string title, string description,
        string btnTitle, Action btnAction, DialogType type);

    /// <summary>
    /// btnAction is the only callback, alongside the confirm and cancel titles.
    /// </summary>
    void ShowDeleteDialog(string title, string description,
       string btnTitle, string btnCancel, Action btnAction, DialogType type);

}
