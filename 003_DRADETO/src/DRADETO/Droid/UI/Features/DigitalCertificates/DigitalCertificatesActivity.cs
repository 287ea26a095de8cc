/*
 * Hosts the digital-certificates screen in portrait. It builds the fragment with the previous
 * screen's title key taken from the starting intent, and it passes each activity result on to the
 * registered file picker service when that service is the Android FilePickerService.
 */
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.DigitalCertificates
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class DigitalCertificatesActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = DigitalCertificatesFragment.NewInstance();
            // Hands the fragment the intent's PreviousViewKey extra, so its back button can name
            // the screen it returns to.
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            // The base handling runs first. The ?. after the cast skips forwarding when no file
            // picker service is registered or when it is of another type.
            base.OnActivityResult(requestCode, resultCode, data);
            (ServiceLocator.Locator.Current.GetService<DRADETO.Domain.Services.IFilePickerService>() as Services.FilePickerService)?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
