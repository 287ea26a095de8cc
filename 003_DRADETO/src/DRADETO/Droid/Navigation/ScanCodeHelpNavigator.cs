/*
 * Routes from the scan-code help screen. Back and close finish it, manual search opens on top, and
 * a found payment letter goes to the debt detail screen as JSON.
 */
using Android.Content;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Droid.UI.Features.SearchDebtsManually;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Newtonsoft.Json;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.TaxesList;
using Android.Content.PM;
using Android.Net;

namespace DRADETO.Droid.Navigation
{
    public class ScanCodeHelpNavigator :
        BaseNavigator,
        IScanCodeHelpNavigator
    {
        public void GoBack()
        {
            activity.Finish();
        }

        public void Close()
        {
            activity.Finish();
        }

        public void GoSearchDebt()
        {
            Intent intent = new Intent(activity, typeof(SearchDebtsManuallyActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void ShowPaymentLetter(PaymentLetter paymentLetter)
        {
            Intent intent = new Intent(activity, typeof(PayDebtDetailActivity));
            // The payment letter travels as a JSON string under "paymentLetter". This is the same
            // key SearchDebtsManuallyNavigator uses when it opens the same detail screen.
            var gsonStr = JsonConvert.SerializeObject(paymentLetter);
            intent.PutExtra("paymentLetter", gsonStr);

            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }
    }
}
