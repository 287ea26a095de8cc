/*
 * Contract for the filed-tax detail screen: it displays one TaxFiledDetail and can show a
 * one-button dialog.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Taxes;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesFiledDetail;

public interface TaxesFiledDetailUI : IBaseUI
{
    void SetTaxFiledDetail(TaxFiledDetail taxFiledDetail);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);
}
