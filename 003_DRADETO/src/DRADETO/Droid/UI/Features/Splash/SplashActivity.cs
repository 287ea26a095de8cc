/*
 * Defines the app's launcher activity, which shows the splash screen by returning a new
 * SplashFragment from CreateFragment.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.Splash;
using Google.Android.Material.Tabs;

namespace DRADETO.Droid.UI.Features.Splash
{
    /// <summary>
    /// MainLauncher makes this the entry point from the home screen. NoHistory means the activity
    /// is not kept on the back stack once the user leaves it. ClearTaskOnLaunch clears the task
    /// back to its root when the app is relaunched.
    /// </summary>
    [Activity(MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/AppTheme", ClearTaskOnLaunch = true,
              NoHistory = true, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SplashActivity : DRADETOBasicActivity
    {
        /// <summary>
        /// A new fragment is built on every call, so it holds no state carried over from an earlier
        /// instance.
        /// </summary>
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            return SplashFragment.NewInstance();
        }

        /// <summary>
        /// Only forwards to the base class and adds no behaviour of its own.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
        }
    }
}
