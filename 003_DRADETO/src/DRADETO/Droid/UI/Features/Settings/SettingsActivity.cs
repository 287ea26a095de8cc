/*
 * Portrait-locked activity hosting the settings screen: it creates SettingsFragment and passes it
 * the launching Intent, whose previous-view key later labels the fragment's back button.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using Android.OS;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Settings
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
    public class SettingsActivity : DRADETOBasicActivity
    {
		protected override AndroidX.Fragment.App.Fragment CreateFragment() {
			var fragment = SettingsFragment.NewInstance();
			fragment.SetPreviousViewKey(Intent);
			return fragment;
		}
	}
}
