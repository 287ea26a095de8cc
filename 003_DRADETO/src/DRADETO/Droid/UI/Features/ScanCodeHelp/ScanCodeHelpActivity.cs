/*
 * Hosts the scan-code help screen in portrait, resizing when the keyboard opens; its fragment is
 * built from the intent's "Type" extra and is given the same intent so it can pick up the
 * previous-view key.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace DRADETO.Droid.UI.Features.ScanCodeHelp
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
           WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ScanCodeHelpActivity : DRADETOBasicActivity
    {
        protected override Fragment CreateFragment()
        {
            var fragment = ScanCodeHelpFragment.NewInstace(this.Intent.GetStringExtra("Type"));
            fragment.SetPreviousViewKey(this.Intent);
            return fragment;
        }
    }
}
