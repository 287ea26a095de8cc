/*
 * Portrait-locked host activity that resizes for the soft keyboard; CreateFragment builds a
 * CSVFragment and gives it the launching Intent through SetPreviousViewKey.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using Presentation.UI.Base;

namespace DRADETO.Droid.UI.Features.CSV
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CSVActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = CSVFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
