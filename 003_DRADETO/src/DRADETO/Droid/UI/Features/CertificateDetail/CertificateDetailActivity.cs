/*
 * Hosts the certificate detail screen. It reads the certificate type and language strings from the
 * launching Intent and passes them, along with that Intent, to a new CertificateDetailFragment.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.CertificateDetail
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class CertificateDetailActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            // GetStringExtra returns null when the extra is absent, and that null is passed
            // straight to NewInstance.
            var certificateType = Intent.GetStringExtra("certificateType");
            var language = Intent.GetStringExtra("language");
            
            var fragment = CertificateDetailFragment.NewInstance(certificateType, language);

            fragment.SetPreviousViewKey(Intent);

            return fragment;
        }
    }
}
