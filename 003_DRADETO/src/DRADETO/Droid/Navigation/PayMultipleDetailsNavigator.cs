/*
 * Leaves the multiple-details payment screen by finishing it. It can also open the pay mode screen
 * on top with a plain StartActivity, which keeps this screen on the back stack.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayMultipleDetailsNavigator :
        BaseNavigator,
        IPayMultipleDetailsNavigator
    {
        public void GoBack()
        {
            activity.Finish();
        }

        public void GoPayMode()
        {
            Intent intent = new Intent(activity, typeof(PayModeActivity));
            activity.StartActivity(intent);
        }
    }
}
