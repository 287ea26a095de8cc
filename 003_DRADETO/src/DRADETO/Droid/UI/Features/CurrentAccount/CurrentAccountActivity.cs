/*
 * Portrait-locked host activity, resized for the soft keyboard, whose CreateFragment builds a
 * CurrentAccountFragment and passes it the launching Intent via SetPreviousViewKey.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using Presentation.UI.Base;

namespace DRADETO.Droid.UI.Features.CurrentAccount
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CurrentAccountActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = CurrentAccountFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
