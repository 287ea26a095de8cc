/*
 * Hosts the taxes list screen: CreateFragment builds a TaxesListFragment and hands it the
 * launching Intent so it can take its previous-view key from there.
 */
using Android.App;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.TaxesList
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TaxesListActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = TaxesListFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
