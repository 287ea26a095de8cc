/*
 * Navigation out of the debts list. Each method builds an explicit intent for a payment screen,
 * attaches debts as JSON strings where they are needed and launches it through the host
 * DRADETOBasicActivity, while Close only finishes the activity.
 */
using DRADETO.Domain.Model.Debts;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Java.Util;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRADETO.Droid.Navigation
{
    public class DebtsListNavigator : BaseNavigator, IDebtsListNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoToMultiplePayDetail(List<DebtInfo> debts)
        {
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.PayMultipleDetails.PayMultipleDetailsActivity));
            // The whole list is serialized into one JSON string under debtsList, and an empty list
            // becomes an empty JSON array.
            intent.PutExtra("debtsList", JsonConvert.SerializeObject(debts));

            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void ShowDebtDetail(DebtInfo info)
        {
            var intent = new Android.Content.Intent(activity, typeof(PayDebtDetailActivity));
            // A single debt goes under debtInfo, the same key HomeNavigator.ShowDebtDetail uses
            // for the same activity.
            var intensify = JsonConvert.SerializeObject(info);
            intent.PutExtra("debtInfo", intensify);

            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToScanCode()
        {
            // Scan code opens PayManualModeActivity, which is a different screen from the
            // PayModeActivity that GoPayMode opens.
            var intent = new Android.Content.Intent(activity, typeof(PayManualModeActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }
        public void GoPayMode()
        {
            var intent = new Android.Content.Intent(activity, typeof(PayModeActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

    }
}
