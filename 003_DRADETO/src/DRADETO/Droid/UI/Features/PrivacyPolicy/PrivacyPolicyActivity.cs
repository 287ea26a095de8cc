/*
 * Hosts the privacy policy screen in portrait and builds its fragment from the extras of the
 * launching intent.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using Presentation.UI.Base;
using System.Runtime;

namespace DRADETO.Droid.UI.Features.PrivacyPolicy
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class PrivacyPolicyActivity : DRADETOBasicActivity
    {
        public const string EXTRA_NAME = "fromMenu";

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            // A missing "fromMenu" extra reads as false, which gives the consent flow instead of
            // the return flow.
            var frg = PrivacyPolicyFragment.NewInstance(Intent.GetBooleanExtra(EXTRA_NAME, false));
            frg.SetPreviousViewKey(Intent);
            return frg;
        }
    }
}
