/*
 * Routes from the manual payment mode screen to the scan-code help screen, in either its manual or
 * scan variant, and to the debt detail screen. Each of these starts goes through
 * StartActivityPrevView, so the activity must be a DRADETOBasicActivity.
 */
using Android.Content;
using DRADETO.Domain.Model.Debts;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Droid.UI.Features.ScanCodeHelp;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayManualModeNavigator :
        BaseNavigator,
        IPayManualModeNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoSearchDebt()
        {
            Intent intent = new Intent(activity, typeof(ScanCodeHelpActivity));
            // The "Type" extra is the only difference from GoToScanCodeHelp: the same help
            // activity opens with "Manual" here and with "Scan" there.
            intent.PutExtra("Type", "Manual");
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void GoToDebtDetail(DebtInfo debt)
        {
            Intent intent = new Intent(activity, typeof(PayDebtDetailActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void GoToScanCodeHelp()
        {
            Intent intent = new Intent(activity, typeof(ScanCodeHelpActivity));
            intent.PutExtra("Type", "Scan");
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }
    }
}
