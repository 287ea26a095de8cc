/*
 * Hosts the pay-mode screen in a portrait-only activity whose window does not resize for the soft
 * keyboard. It creates a PayModeFragment and passes along the launching intent so the fragment can
 * record which view it came from.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using DRADETO.Domain.Services;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.UI.Features.Home;
using Presentation.UI.Base;
using DRADETO.Presentation.UI.Features.PayMode;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.PayMode
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class PayModeActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = PayModeFragment.NewInstance();
            fragment.SetPreviousViewKey(this.Intent);
            return fragment;
        }
    }
}
