/*
 * Navigation from the home tab to news, debts, payment, taxes, income tax, help, personal data,
 * web pages and the Xatbot screen. Most targets are explicit intents started through the host
 * DRADETOBasicActivity. The exceptions are external links, which use a system view intent, and
 * identity, which is shown as a dialog fragment bound to the home presenter. Debt details travel
 * as a JSON string, and web targets receive their address in the URL extra.
 */
using AndroidX.Fragment.App;
using DRADETO.Domain.Model.News;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Droid.UI.Features;
using DRADETO.Droid.UI.Features.Help;
using DRADETO.Droid.UI.Features.DigitalCertificates;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Home;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.NewsList;
using DRADETO.Droid.UI.Features.WebXatbot;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Domain.Model.Debts;
using Newtonsoft.Json;
using DRADETO.Droid.UI.Features.TaxesList;
using DRADETO.Droid.UI.Features.IncomeTax;

namespace DRADETO.Droid.Navigation
{
    public class HomeNavigator : BaseNavigator, IHomeNavigator
    {
        private Fragment fragment;


        public void OpenNew(NewInfo info)
        {
            // External news open in whatever app handles the link, and the rest stay in the app in
            // WebActivity. The link is passed unchanged in both branches.
            if (info.External)
            {
                Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(info.Link));
                activity.StartActivity(ıntent);
            }
            else
            {
                Android.Content.Intent ıntent = new Android.Content.Intent(activity, typeof(WebActivity));
                ıntent.PutExtra("URL", info.Link);
                (activity as DRADETOBasicActivity).StartActivityPrevView(ıntent);
            }
        }

        public void ShowNews()
        {
            // Every in-app start here needs activity to be a DRADETOBasicActivity. Otherwise the
            // as-cast gives null and the call throws NullReferenceException.
            var intent = new Android.Content.Intent(activity, typeof(NewsListActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }
        public void ShowDebts()
        {
            var intent = new Android.Content.Intent(activity, typeof(DebtsListActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoPayMode()
        {
            var intent = new Android.Content.Intent(activity, typeof(PayModeActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void ShowDebtDetail(DebtInfo info)
        {
            var intent = new Android.Content.Intent(activity, typeof(PayDebtDetailActivity));
            // The debt is serialized under debtInfo, as DebtsListNavigator.ShowDebtDetail does for
            // the same activity.
            var intensify = JsonConvert.SerializeObject(info);
            intent.PutExtra("debtInfo", intensify);

            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenIdentity(HomePresenter loginPresenter)
        {
            // The home presenter is handed to the dialog, and the second argument is false, in the
            // position LoginNavigator fills with its simulate flag.
            IdentityDialogFragment.NewInstance(loginPresenter,false).ShowPrevView(activity, "identity");
        }

        public void OpenBrowser(string urlInfo)
        {
            // Unlike NagivageTo, this leaves the app, and the system picks the app that views the
            // URI.
            Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(urlInfo));
            activity.StartActivity(ıntent);
        }

        public void NagivageTo(string url)
        {
            // This is the in-app counterpart of OpenBrowser, showing the address inside
            // WebActivity.
            var intent = new Android.Content.Intent(activity, typeof(WebActivity));
            intent.PutExtra("URL", url);
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToMyData()
        {
            var intent = new Android.Content.Intent(activity, typeof(MyDataActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToHelp()
        {
            var intent = new Android.Content.Intent(activity, typeof(HelpActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void ShowTaxes()
        {
            var intent = new Android.Content.Intent(activity, typeof(TaxesListActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToXatbot(string url)
        {
            // The same URL extra key as WebActivity, but sent to WebXatbotActivity.
            var intent = new Android.Content.Intent(activity, typeof(WebXatbotActivity));
            intent.PutExtra("URL", url);
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToIncomeTax()
        {
            var intent = new Android.Content.Intent(activity, typeof(IncomeTaxActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
