/*
 * Navigation from the help screen to onboarding, the Telephone012 screen and in-app web pages, and
 * back out by finishing the activity.
 */
using DRADETO.Droid.UI.Features.Help;
using DRADETO.Droid.UI.Features.Onboarding;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Droid.UI.Features.Telephone012;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class HelpNavigator : BaseNavigator, IHelpNavigator
    {
        /// <summary>
        /// The extra key, sent as true when onboarding is opened from here.
        /// </summary>
        public const string EXTRA_DATA = "fromMenu";
        public void GoBack()
        {
            activity.Finish();
        }

        public void GoToFirstsStepsGuide()
        {
            var intent = new Android.Content.Intent(activity, typeof(OnboardingActivity));
            intent.PutExtra(EXTRA_DATA, true);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoTelephone012()
        {
            var intent = new Android.Content.Intent(activity, typeof(Telephone012Activity));
            // This launch uses plain StartActivity, while the other screens here are started
            // through StartActivityPrevView.
            activity.StartActivity(intent);

        }

        public void NagivageTo(string url)
        {
            var intent = new Android.Content.Intent(activity, typeof(WebActivity));
            // The address goes under the URL extra, the key every WebActivity launch in these
            // navigators uses.
            intent.PutExtra("URL", url);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
