/*
 * Navigation for the certificates list. Closing finishes the activity, a detail request opens
 * CertificateDetailActivity with the type and language as string extras, and OpenBrowser sends a
 * URL to an external app.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class CertificatesNavigator : BaseNavigator, ICertificatesNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void GoToCertificateDetail(string certificateType, string language)
        {
            // The activity must be a DRADETOBasicActivity, because the result of the as-cast is
            // dereferenced without a null check.
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.CertificateDetail.CertificateDetailActivity));
            intent.PutExtra("certificateType", certificateType);
            intent.PutExtra("language", language);

            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenBrowser(string urlInfo)
        {
            // ActionView with the parsed URI lets Android choose the app that views it. Uri.Parse
            // does not validate the string.
            Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(urlInfo));
            activity.StartActivity(ıntent);
        }
    }
}
