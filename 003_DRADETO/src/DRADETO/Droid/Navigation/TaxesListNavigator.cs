/*
 * Routes from the taxes list screen. External links go to the device browser, in-app pages and the
 * chatbot open their web activities with a "URL" extra, identity is asked for in a dialog, and
 * filed taxes are handed to the header list as JSON.
 */
using Android.Content;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Droid.Navigation;
using System.Collections.Generic;
using Newtonsoft.Json;
using Android.Net;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.TaxesFiledDetail;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Droid.UI.Features.TaxesFiledHeader;

namespace DRADETO.Droid.Navigation
{
    public class TaxesListNavigator :
        BaseNavigator,
        ITaxesListNavigator
    {

        public void Close()
        {
            activity.Finish();
        }

        public void OpenBrowser(string urlInfo)
        {
            // An implicit view intent lets Android pick the handling app. If none can handle the
            // URI, StartActivity throws ActivityNotFoundException.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlInfo));
            activity.StartActivity(intent);
        }

        public void NagivageTo(string url)
        {
            Intent intent = new Intent(activity, typeof(WebActivity));
            intent.PutExtra("URL", url);
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void NavigateToChatbot(string url)
        {

            Intent intent = new Intent(activity, typeof(UI.Features.WebXatbot.WebXatbotActivity));
            intent.PutExtra("URL", url);
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenIdentity(IIDentityReceiver iDentityPresenter)
        {
            IdentityDialogFragment.NewInstance(iDentityPresenter, false).ShowPrevView(this.activity, "identity");
        }

        public void GoToTaxFiledHeaderList(List<TaxFiled> taxesFiled)
        {
            Intent intent = new Intent(activity, typeof(TaxesFiledHeaderListActivity));
            // The whole list is serialized into one JSON array string under "headersList". An
            // empty list becomes "[]" and a null one becomes "null".
            var gsonStr = JsonConvert.SerializeObject(taxesFiled);
            intent.PutExtra("headersList", gsonStr);
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

    }
}
