/*
 * Handles the pay mode screen's exits. Back or close finish it, and finishing the payment swaps it
 * for the confirmation screen. The current account screen opens on top, and a web payment runs in
 * a dialog fragment.
 */
using Android.Content;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.PayConfirmation;
using DRADETO.Droid.UI.Features.CurrentAccount;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Presentation.UI.Features.WebPayment;

namespace DRADETO.Droid.Navigation
{
    public class PayModeNavigator :
        BaseNavigator,
        IPayModeNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoBack()
        {
            activity.Finish();
        }

        public void GoFinishPayment()
        {
            Intent intent = new Intent(activity, typeof(PayConfirmationActivity));
            activity.StartActivity(intent);
            activity.Finish();
        }

        public void GoToCurrentAccount()
        {
            Intent intent = new Intent(activity, typeof(CurrentAccountActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenWebPayment(string url, IWebPaymentReceiver receiver)
        {
            // The receiver passed in goes straight to the dialog fragment. The fragment is tagged
            // "identity", the same tag that the identity dialogs in the pay and taxes navigators
            // use.
            WebPaymentDialogFragment.NewInstance(url, receiver).ShowPrevView(activity, "identity");
        }
    }
}
