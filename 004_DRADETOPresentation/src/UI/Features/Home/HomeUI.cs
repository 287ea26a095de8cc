/*
 * View contract for the home screen: push debts, news, taxes, user and banner state, and show
 * dialogs.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Model.Taxes;
using Presentation.UI.Base;
using System.Collections.Generic;
using System;

namespace DRADETO.Presentation.UI.Features.Home;

public interface HomeUI : IBaseUI
{
    /// <summary>
    /// The total count is passed apart from the list, so it can differ from the items given.
    /// </summary>
    void SetDebts(IEnumerable<DebtInfo> enumerable, int totalDebts);
    void SetNews(IEnumerable<NewInfo> data);
    void SetTaxes(IEnumerable<TaxInfo> data);
    void SetUser(UserInfo taskGenericResponse);
    void SetIsBannerActive(bool isBannerActive);
    void ShowDialog(string title, string description,
       string btnTitle, Action btnAction, DialogType type);
    /// <summary>
    /// Takes confirm and cancel titles, with btnAction as the only callback.
    /// </summary>
    void ShowExitDialog(string title, string description,
        string btnTitle, string btnCancel, Action btnAction, DialogType type);
}
