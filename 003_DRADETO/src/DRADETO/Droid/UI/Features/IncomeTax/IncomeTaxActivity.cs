/*
 * Hosts the income tax screen in a portrait-only activity that resizes for the soft keyboard: it
 * creates an IncomeTaxFragment and passes it the launching Intent through SetPreviousViewKey
 * before returning it.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using DRADETO.Presentation.UI.Features.IncomeTaxReturn;

namespace DRADETO.Droid.UI.Features.IncomeTax;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]

public class IncomeTaxActivity : DRADETOBasicActivity
{
    protected override Fragment CreateFragment()
    {
        Fragment fragment = new IncomeTaxFragment();

        ((DRADETOBaseFragment<IncomeTaxPresenter>)fragment).SetPreviousViewKey(Intent);
        return fragment;
    }

}
