/*
 * Contract for filed-tax headers: it takes TaxFiled years and TaxFiledHeader items, shows dialogs,
 * and turns a more-taxes button on or off with a bool.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Taxes;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesFiledHeaderList;

public interface TaxesFiledHeaderListUI : IBaseUI
{
    void SetYears(List<TaxFiled> data);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);

    void SetTaxFiledHeaders(List<TaxFiledHeader> filedHeaderList);
    void EnableMoreTaxesButton(bool value);
}
