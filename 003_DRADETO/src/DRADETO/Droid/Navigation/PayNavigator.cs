/*
 * Provides the entry points from the pay screen. Manual payment and the debts list open through
 * StartActivityPrevView on the base activity, and identity is requested through a dialog fragment
 * that receives the caller's receiver.
 */
using Android.Content;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.NewsList;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayNavigator :
        BaseNavigator,
        IPayNavigator
    {

        public void OpenPayManual()
        {
            // The current activity must be a DRADETOBasicActivity, since the cast throws
            // otherwise.
            Intent intent = new Intent(activity, typeof(PayManualModeActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenDebts()
        {
            Intent intent = new Intent(activity, typeof(DebtsListActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenIdentity(IIDentityReceiver iDentityPresenter)
        {
            IdentityDialogFragment.NewInstance(iDentityPresenter, false).ShowPrevView(activity, "identity");
        }
    }
}
