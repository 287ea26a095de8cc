/*
 * Leaves onboarding either for login or by simply closing. Both paths finish the current activity,
 * so onboarding does not remain on the back stack.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class OnboardingNavigator :
        BaseNavigator,
        IOnboardingNavigator
    {
        public void GoLogin()
        {
            Intent intent = new Intent(activity, typeof(LoginActivity));
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void Close()
        {
            activity.Finish();
        }
    }
}
