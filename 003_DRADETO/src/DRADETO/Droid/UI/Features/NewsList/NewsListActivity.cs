/*
 * Hosts NewsListFragment in a portrait-locked activity that resizes for the soft keyboard, passing
 * the launching Intent to the fragment's SetPreviousViewKey before returning it.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.NewsList
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class NewsListActivity : DRADETOBasicActivity
    {
        protected override Fragment CreateFragment()
        {
            var result = NewsListFragment.NewInstance();
            result.SetPreviousViewKey(Intent);

            return result;
        }
    }
}
