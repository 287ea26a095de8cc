/*
 * Hosts the my-data screen in a portrait activity and passes the launching intent to the fragment,
 * which takes the previous view key from it.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.MyData
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
	public class MyDataActivity : UI.Base.DRADETOBasicActivity
	{
		protected override AndroidX.Fragment.App.Fragment CreateFragment()
		{
			MyDataFragment fragment = MyDataFragment.NewInstance();
			fragment.SetPreviousViewKey(Intent!);

			return fragment;
		}

	}
}
