/*
 * Carries out the chatbot screen's navigation requests. It can show a PDF dialog, open several app
 * screens, hand links to the browser, or return to login. The Telephone012, payment, taxes and
 * appointment screens start with a plain StartActivity and keep the chatbot beneath them. The web
 * and my-data screens go through StartActivityPrevView instead.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Android.Net;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.MakeAppointment;
using DRADETO.Droid.UI.Features.TaxesList;
using DRADETO.Droid.UI.Features.Telephone012;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.Navigation
{
    public class WebXatbotNavigator :
        BaseNavigator,
        IWebXatbotNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void ShowPDF(string base64String)
        {
            PDFDialogFragment.NewInstance(base64String, false).Show(
                ((AndroidX.Fragment.App.FragmentActivity)this.activity).SupportFragmentManager, "pdf");
        }

        public void GoTelephone012()
        {
            Intent intent = new Intent(activity, typeof(Telephone012Activity));
            activity.StartActivity(intent);
        }

        public void ShowPaymentLetter()
        {
            // ShowPaymentLetter takes no letter; it opens the manual payment mode screen with no
            // extras.
            Intent intent = new Intent(activity, typeof(PayManualModeActivity));
            activity.StartActivity(intent);

        }

        public void ShowTaxes()
        {
            Intent intent = new Intent(activity, typeof(TaxesListActivity));
            activity.StartActivity(intent);

        }

        public void OpenMakeAppointment()
        {
            Intent intent = new Intent(activity, typeof(MAkeAppointmentActivity));
            activity.StartActivity(intent);
        }

        public void NagivageTo(string url)
        {
            Intent intent = new Intent(activity, typeof(WebActivity));
            intent.PutExtra("URL", url);
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenBrowser(string urlInfo)
        {
            // If no installed app handles the parsed URI, StartActivity throws
            // ActivityNotFoundException.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlInfo));
            activity.StartActivity(intent);
        }

        public void GoToMyData()
        {
            // The cast requires the activity to be a DRADETOBasicActivity.
            Intent intent = new Intent(activity, typeof(MyDataActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);

        }

        public void GoToLogin()
        {
            Intent intent = new Intent(activity, typeof(LoginActivity));
            // Login replaces the whole task: ClearTask removes every activity beneath it,
            // including the chatbot, and Finish drops this one as well.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            activity.StartActivity(intent);
            activity.Finish();
        }
    }
}
