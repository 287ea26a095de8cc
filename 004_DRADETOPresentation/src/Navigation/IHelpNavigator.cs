/*
 * Navigation contract for help: go back, the first steps guide, Telephone012, or a URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IHelpNavigator : IBaseNavigator
{
    void GoBack();

    void GoToFirstsStepsGuide();
    void GoTelephone012();
    void NagivageTo(string url);
}
