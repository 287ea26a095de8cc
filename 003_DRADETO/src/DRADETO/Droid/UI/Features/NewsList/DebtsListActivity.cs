/*
 * Hosts DebtsListFragment in a portrait-locked activity whose window resizes for the soft
 * keyboard. CreateFragment builds the fragment and passes it the launching Intent through
 * SetPreviousViewKey before returning it.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.DebtsList;

namespace DRADETO.Droid.UI.Features.NewsList
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class DebtsListActivity : DRADETOBasicActivity
    {
        protected override Fragment CreateFragment()
        {
            var result = DebtsListFragment.NewInstance();
            result.SetPreviousViewKey(Intent);

            return result;
        }
    }
}
