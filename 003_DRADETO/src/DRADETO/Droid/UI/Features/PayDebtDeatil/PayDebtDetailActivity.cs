/*
 * Hosts the pay-debt detail screen and builds its single fragment from JSON sent in the launching
 * Intent. A non-empty "debtInfo" extra wins and is deserialized as DebtInfo. Otherwise the
 * "paymentLetter" extra is deserialized as a PaymentLetter. Either fragment gets the previous-view
 * key from the same Intent.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.PayDebtDeatil
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class PayDebtDetailActivity : DRADETOBasicActivity
    {
        protected override Fragment CreateFragment()
        {
            // Si tenemos el objeto en json guardado en una string los desserializamos y los mandamos con el metodo de new Intance de los fragmentos
            var debtInfoJSON = Intent.GetStringExtra("debtInfo");
            var paymentLetterJSON = Intent.GetStringExtra("paymentLetter");

            if (!string.IsNullOrEmpty(debtInfoJSON))
            {
                var fragment = PayDebtDetailFragment.NewInstance(JsonConvert.DeserializeObject<DebtInfo>(debtInfoJSON));
                fragment.SetPreviousViewKey(Intent);
                return fragment;
            }

            // This path runs whenever "debtInfo" is null or empty, so the caller is expected to
            // have sent a payment letter instead.
            var paymentLetterFragment = PayDebtDetailFragment.NewInstance(JsonConvert.DeserializeObject<PaymentLetter>(paymentLetterJSON));
            paymentLetterFragment.SetPreviousViewKey(Intent);
            return paymentLetterFragment;
        }
    }
}
