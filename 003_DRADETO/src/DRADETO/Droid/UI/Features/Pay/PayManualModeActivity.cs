/*
 * Portrait-only activity that hosts the manual-mode fragment and passes it the launching Intent
 * through SetPreviousViewKey, which the back button's description depends on.
 */
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Pay
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PayManualModeActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = PayManualModeFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
