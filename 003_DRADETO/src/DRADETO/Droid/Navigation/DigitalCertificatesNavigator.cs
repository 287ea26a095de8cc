/*
 * Navigation for the digital certificates screen: GoBackFromLogin and Close both finish the
 * activity, and OpenBrowser hands a URL to an external app.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class DigitalCertificatesNavigator : BaseNavigator, IDigitalCertificatesNavigator
    {
        public void GoBackFromLogin()
        {
            activity.Finish();
        }

        public void Close()
        {
            activity.Finish();
        }

        public void OpenBrowser(string url)
        {
            // If no installed app can handle the URI, StartActivity throws
            // ActivityNotFoundException.
            Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(url));
            activity.StartActivity(ıntent);
        }
    }
}
