/*
 * Navigation contract for the news list: close or open one NewInfo.
 */
using DRADETO.Domain.Model.News;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface INewsListNavigator : IBaseNavigator
{
    void Close();
    void OpenNew(NewInfo info);
}
