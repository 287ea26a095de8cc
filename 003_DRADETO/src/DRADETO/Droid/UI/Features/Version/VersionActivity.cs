/*
 * Hosts the version screen, reading the boolean VERSION_MANDATORY extra from the launching Intent,
 * false when absent, and passing it to a new VersionFragment.
 */
using Android.App;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Version
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VersionActivity : DRADETOBasicActivity
    {
        public static string VERSION_MANDATORY = "VersionMandatory";

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            return VersionFragment.NewInstance(this.Intent.GetBooleanExtra(VERSION_MANDATORY, false));
        }
    }
}
