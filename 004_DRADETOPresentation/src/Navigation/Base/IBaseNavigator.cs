/*
 * Marker type that BasePresenter requires of every navigator; declares no members.
 */
namespace Presentation.Navigation.Base;

public interface IBaseNavigator
{
}
