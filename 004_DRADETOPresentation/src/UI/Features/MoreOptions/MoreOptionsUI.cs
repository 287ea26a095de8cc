/*
 * Contract for the options screen: it takes option cells, the header's login state and name,
 * language-change notices and a dialog call.
 */
using DRADETO.Domain.Model.Base;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.MoreOptions;

public interface MoreOptionsUI : IBaseUI
{
    void SetOptions(List<BaseCell> options);

    void SetHeaderInfo(bool isUserLogged, string userName);

    void LanguageChanged();

    void ShowDialog();
}
