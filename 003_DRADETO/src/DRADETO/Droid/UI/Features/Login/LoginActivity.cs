/*
 * Hosts the login screen in a portrait-only activity. It creates the LoginFragment, passes it the
 * launching Intent, and on each start asks for the notification permission where the platform
 * needs it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Main;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace DRADETO.Droid.UI.Features.Login;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]

public class LoginActivity : DRADETOBasicActivity
{
    protected override Fragment CreateFragment()
    {
        Fragment fragment = LoginFragment.NewInstance();

        ((DRADETOBaseFragment<Presentation.UI.Features.Login.LoginPresenter>)fragment).SetPreviousViewKey(Intent);
        return fragment;
    }

    protected override void OnStart()
    {
        base.OnStart();

        // Notification permission is requested at runtime only from Android 13 (Tiramisu) on, so
        // earlier versions return here. Because this runs in OnStart, the request repeats on each
        // start while the permission is still missing; 100 is the request code.
        if (Build.VERSION.SdkInt < BuildVersionCodes.Tiramisu)
            return;
        string[] requestPermissions = [ Android.Manifest.Permission.PostNotifications];

        if (this.CheckSelfPermission(Android.Manifest.Permission.PostNotifications) != Permission.Granted)
        {
            RequestPermissions(requestPermissions, 100);
        }

    }
}
