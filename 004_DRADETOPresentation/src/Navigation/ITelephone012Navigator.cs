/*
 * Navigation contract for the Telephone012 screen, which only declares GoBack.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ITelephone012Navigator : IBaseNavigator
{
    void GoBack();
}
