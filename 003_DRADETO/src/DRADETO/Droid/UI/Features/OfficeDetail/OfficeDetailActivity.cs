/*
 * Hosts the office detail screen in portrait, building its fragment from the string extra stored
 * under the OFFICE intent key.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.Navigation;
using static Android.Views.View;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace DRADETO.Droid.UI.Features.OfficeDetail
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class OfficeDetailActivity : DRADETOBasicActivity
    {
        public const string OFFICE = "OFFICE";
        protected override Fragment CreateFragment()
        {
            // When the intent has no OFFICE extra, GetStringExtra returns null and that null goes
            // to NewInstance.
            return OfficeDetailFragment.NewInstance(Intent.GetStringExtra(OFFICE));
        }
    }
}
