/*
 * Leaves the version screen for the privacy policy or login, finishing it each time. Unlike
 * SplashNavigator, it sets no task-clearing flags, so earlier activities in the task remain.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.PrivacyPolicy;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class VersionNavigator :
        BaseNavigator,
        IVersionNavigator
    {

        public void GoPrivacyPolicy()
        {
            var intent = new Intent(activity, typeof(PrivacyPolicyActivity));
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void GoLogin()
        {
            var intent = new Intent(activity, typeof(LoginActivity));
            activity.StartActivity(intent);
            activity.Finish();
        }
    }
}
