/*
 * Navigation contract for the version screen: go to login or the privacy policy.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IVersionNavigator : IBaseNavigator
{
    void GoLogin();

    void GoPrivacyPolicy();
}
