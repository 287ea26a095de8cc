/*
 * Moves from the privacy policy screen to onboarding, or simply closes it. Moving on finishes the
 * policy screen so it does not stay beneath onboarding, but no task flags are set.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.Onboarding;
using DRADETO.Droid.UI.Features.PrivacyPolicy;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PrivacyPolicyNavigator :
        BaseNavigator,
        IPrivacyPolicyNavigator
    {
        public void GoOnboarding()
        {
            var intent = new Intent(activity, typeof(OnboardingActivity));
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void Close()
        {
            activity.Finish();
        }

        public void OpenWebView(string url)
        {
        }
    }
}
