/*
 * Navigation contract for onboarding: go to login or close.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IOnboardingNavigator : IBaseNavigator
{
    void GoLogin();
    void Close();
}
