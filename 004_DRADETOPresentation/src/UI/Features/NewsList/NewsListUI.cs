/*
 * Contract for the news list: it takes NewInfo items, shows dialogs, and returns a name string
 * through GetName.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.News;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.NewsList;

public interface NewsListUI : IBaseUI
{
    void SetNews(IEnumerable<NewInfo> data);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);

    string GetName();
}
