/*
 * Portrait activity that hosts the payment confirmation fragment and keeps a reference to it, so
 * back presses can be handed on to it.
 */
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.PayConfirmation
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PayConfirmationActivity : DRADETOBasicActivity
    {
        private PayConfirmationFragment confirmationFragment;

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            confirmationFragment = PayConfirmationFragment.NewInstance();
            return confirmationFragment;
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the activity does not finish by itself; leaving
            // depends on the presenter's GoBack.
            confirmationFragment.OnBackPressed();
        }
    }
}
