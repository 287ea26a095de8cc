/*
 * Navigation contract for the privacy policy: onboarding, close, or a web view URL.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPrivacyPolicyNavigator : IBaseNavigator
{
    void GoOnboarding();
    void Close();
    void OpenWebView(string url);
}
