/*
 * Hosts the onboarding screen in portrait. The HelpNavigator.EXTRA_DATA boolean, false when
 * absent, tells the fragment whether it was opened from Help; the previous screen's title key is
 * passed along too.
 */
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Onboarding
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class OnboardingActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = OnboardingFragment.NewInstance(Intent.GetBooleanExtra(Navigation.HelpNavigator.EXTRA_DATA, false));
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
