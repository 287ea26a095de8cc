/*
 * Opens the detail screen for a chosen office. The office travels to that screen as a JSON string
 * extra in the starting intent.
 */
using Android.Content;
using DRADETO.Domain.Model.Maps;
using DRADETO.Droid.UI.Features.OfficeDetail;
using DRADETO.Domain.Model.Debts;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.PayConfirmation;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.Version;
using DRADETO.Droid.UI.Features.Onboarding;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Droid.UI.Features.TaxesFiledDetail;
using DRADETO.Droid.UI.Features.TaxesFiledHeader;
using Newtonsoft.Json;
using DRADETO.Droid.UI.Features.MakeAppointment;
using Android.Net;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.ScanCodeHelp;
using DRADETO.Droid.UI.Features.CurrentAccount;
using DRADETO.Droid.UI.Features.TaxesList;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Droid.UI.Features.NewsList;
using DRADETO.Droid.UI.Features.SearchDebtsManually;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using Android.Graphics;
using DRADETO.Droid.UI.Features.WebXatbot;
using DRADETO.Droid.UI.Features.Telephone012;
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Droid.UI.Features.Manteniment;
using DRADETO.Presentation.UI.Features.WebPayment;

namespace DRADETO.Droid.Navigation
{
    public class OfficeFinderNavigator :
        BaseNavigator,
        IOfficeFinderNavigator
    {
        public void GoDetail(OfficeData office)
        {
            // Newtonsoft turns the office into a JSON string. A null office becomes the text
            // "null", so the detail screen receives that text rather than a missing extra.
            string gsonStr = JsonConvert.SerializeObject(office);
            Intent intent = new Intent(activity, typeof(OfficeDetailActivity));
            // The key "OFFICE" is the contract with the detail activity, which must read the same
            // key and turn the JSON back into office data.
            intent.PutExtra("OFFICE", gsonStr);
            // The current screen is not finished, so it stays beneath the detail.
            activity.StartActivity(intent);
        }
    }
}
