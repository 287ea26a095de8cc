/*
 * Closes the manual debt search screen, or hands a found payment letter to the debt detail screen
 * as a JSON extra.
 */
using Android.Content;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Features.PayConfirmation;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Newtonsoft.Json;

namespace DRADETO.Droid.Navigation
{
    public class SearchDebtsManuallyNavigator :
        BaseNavigator,
        ISearchDebtsManuallyNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoBack()
        {
            activity.Finish();
        }

        public void ShowPaymentLetter(PaymentLetter paymentLetter)
        {
            Intent intent = new Intent(activity, typeof(PayDebtDetailActivity));
            var gsonStr = JsonConvert.SerializeObject(paymentLetter);
            intent.PutExtra("paymentLetter", gsonStr);

            // Unlike ScanCodeHelpNavigator, this starts the detail screen with a plain
            // StartActivity rather than StartActivityPrevView, and the search screen stays open
            // beneath it.
            activity.StartActivity(intent);
        }
    }
}
