/*
 * Navigation contract for a news item: close or show one NewInfo.
 */
using DRADETO.Domain.Model.News;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface INewDetailNavigator : IBaseNavigator
{
    void Close();
    void ShowNew(NewInfo data);
}
