/*
 * Navigation contract for the office finder, which opens one OfficeData detail.
 */
using DRADETO.Domain.Model.Maps;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IOfficeFinderNavigator : IBaseNavigator
{
    void GoDetail(OfficeData office);
}
