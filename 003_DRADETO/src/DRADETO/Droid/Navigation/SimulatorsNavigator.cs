/*
 * Closes the simulators screen, or opens a URL inside the app's WebActivity. The URL is passed
 * under the "URL" extra and the start goes through StartActivityPrevView, which needs a
 * DRADETOBasicActivity.
 */
using Android.Content;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class SimulatorsNavigator :
        BaseNavigator,
        ISimulatorsNavigator
    {

        public void Close()
        {
            activity.Finish();
        }

        public void OpenUrl(string url)
        {
            Intent intent = new Intent(activity, typeof(WebActivity));
            intent.PutExtra("URL", url);
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);

        }
    }
}
