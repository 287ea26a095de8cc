/*
 * Handles navigation from the current-account payment screen: going back finishes it, and
 * finishing the payment opens the confirmation screen.
 */
using Android.Content;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.PayConfirmation;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayCurrentAccountNavigator :
        BaseNavigator,
        ICurrentAccountNavigator
    {

        public void GoBack()
        {
            activity.Finish();
        }

        public void GoFinishPayment()
        {
            Intent intent = new Intent(activity, typeof(PayConfirmationActivity));
            activity.StartActivity(intent);
            // Finishing after the start replaces this screen, so the account screen is not left
            // beneath the confirmation.
            activity.Finish();
        }

    }
}
