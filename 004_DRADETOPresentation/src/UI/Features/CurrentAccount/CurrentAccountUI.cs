/*
 * Two-way view contract: the presenter pushes the total amount and holder list, then reads back
 * the chosen HolderInfo and the IBAN text.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Payments;
using Presentation.UI.Base;
using System;
using System.Collections.Generic;

namespace DRADETO.Presentation.UI.Features.CurrentAccount;

public interface CurrentAccountUI : IBaseUI
{
    void SetTotalAmount(double amount);
    HolderInfo GetOwner();
    string GetIBAN();
    void SetOwners(IEnumerable<HolderInfo> owners);

    /// <summary>
    /// btnCloseAction is optional and separate from btnAction.
    /// </summary>
    void ShowDialog(string title, string description,
        string btnTitle, Action btnAction, DialogType type, Action? btnCloseAction = null);
}
