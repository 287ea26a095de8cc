/*
 * Hosts the certificate request screen. It creates a CertificatesFragment, hands it the launching
 * Intent through SetPreviousViewKey, and returns it from CreateFragment.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Certificates
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class CertificatesActivity : DRADETOBasicActivity
    {

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = CertificatesFragment.NewInstance();

            fragment.SetPreviousViewKey(Intent);

            return fragment;
        }
    }
}
