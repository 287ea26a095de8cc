/*
 * Navigation from the more-options menu to the app's secondary screens. Every method except
 * OpenIdentity builds an explicit intent and launches it through the host, which must be a
 * DRADETOBasicActivity. Only the privacy, Xatbot and web targets carry extras. OpenIdentity
 * instead shows the identity dialog fragment over the current activity, bound to whatever
 * IIDentityReceiver the caller passes. No method here finishes the menu activity.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Droid.UI.Features.Certificates;
using DRADETO.Droid.UI.Features.Help;
using DRADETO.Droid.UI.Features.CSV;
using DRADETO.Droid.UI.Features.PrivacyPolicy;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Droid.UI.Features.Settings;
using DRADETO.Droid.UI.Features.Documents;
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Droid.UI.Features.Simulators;
using DRADETO.Droid.UI.Features.WebXatbot;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Droid.UI.Features.NewsList;
using DRADETO.Droid.UI.Features.TaxesList;
using DRADETO.Droid.UI.Features.DigitalCertificates;

namespace DRADETO.Droid.Navigation
{
    public class MoreOptionsNavigator : BaseNavigator, IMoreOptionsNavigator
    {
        /// <summary>
        /// The same key as HelpNavigator.EXTRA_DATA, sent here to the privacy policy screen instead
        /// of onboarding.
        /// </summary>
        public const string EXTRA_DATA = "fromMenu";

        public void GoToHelp()
        {
            // An intent with no extras, as is true of all the plain screen launches below.
            var intent = new Android.Content.Intent(activity, typeof(HelpActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToSettings()
        {
            var intent = new Android.Content.Intent(activity, typeof(SettingsActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToCSV()
        {
            var intent = new Android.Content.Intent(activity, typeof(CSVActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToMyData()
        {
            var intent = new Android.Content.Intent(activity, typeof(MyDataActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToMyDocuments()
        {
            var intent = new Android.Content.Intent(activity, typeof(DocumentsActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToTaxes() {

            var intent = new Android.Content.Intent(activity, typeof(TaxesListActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToNews()
        {
            var intent = new Android.Content.Intent(activity, typeof(NewsListActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToSimulators()
        {
            var intent = new Android.Content.Intent(activity, typeof(SimulatorsActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToPrivacy()
        {
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.PrivacyPolicy.PrivacyPolicyActivity));
            // The privacy policy screen receives fromMenu as true.
            intent.PutExtra(EXTRA_DATA, true);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToXatbot(string url)
        {
            var intent = new Android.Content.Intent(activity, typeof(WebXatbotActivity));
            // The same URL extra key used for WebActivity, but sent to WebXatbotActivity.
            intent.PutExtra("URL", url);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToCertificates()
        {
            var intent = new Android.Content.Intent(activity, typeof(CertificatesActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToDigitalCertificates()
        {
            // Same destination and launch path as IdentityNavigator.GoToDigitalCertificates.
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.DigitalCertificates.DigitalCertificatesActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenIdentity(IIDentityReceiver iDentityPresenter)
        {
            // The caller's receiver is handed to the dialog, with false in the position
            // LoginNavigator fills with simulate.
            IdentityDialogFragment.NewInstance(iDentityPresenter,false).ShowPrevView(activity, "identity");
        }

        public void OpenUrl(string url)
        {
            var intent = new Android.Content.Intent(activity, typeof(WebActivity));
            // The page opens inside the app in WebActivity; no method here sends a URL to an
            // external browser.
            intent.PutExtra("URL", url);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
