/*
 * Decides where the app goes after the splash. Privacy policy, login and the new-version screen
 * each clear the task so that screen becomes its root. Maintenance instead shows a dialog fragment
 * over the splash without leaving it.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Droid.UI.Features.Manteniment;
using DRADETO.Droid.UI.Features.Onboarding;
using DRADETO.Droid.UI.Features.PrivacyPolicy;
using DRADETO.Droid.UI.Features.Version;
using DRADETO.Presentation.Navigation;
using AndroidX.Fragment.App;
using Droid.Navigation;


namespace DRADETO.Droid.Navigation
{
    public class SplashNavigator :
        BaseNavigator,
        ISplashNavigator
    {

        public void GoPrivacyPolicy()
        {
            Intent intent = new Intent(activity, typeof(PrivacyPolicyActivity));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void GoLogin()
        {
            Intent intent = new Intent(activity, typeof(LoginActivity));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void GoToInMaintenance(System.Action retryAction)
        {
            // Nothing is finished here, so the splash remains under the maintenance fragment,
            // which receives the retry action. The cast requires the activity to be a
            // FragmentActivity.
            MantenimentFragment.NewInstance(retryAction)
                .Show(((FragmentActivity)activity).SupportFragmentManager, "manteniment");
        }

        public void GoToNewVersion(bool mandatory)
        {
            Intent intent = new Intent(activity, typeof(VersionActivity));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            // The mandatory flag travels as a boolean extra under the key that the version
            // activity itself declares.
            intent.PutExtra(VersionActivity.VERSION_MANDATORY, mandatory);
            activity.StartActivity(intent);
            activity.Finish();
        }
    }
}
