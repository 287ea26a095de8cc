/*
 * Hosts the filed-tax detail screen. It reads the "taxElement" and "taxDescription" string extras
 * from the launching Intent, passes them to a new TaxesFiledDetailFragment, and also hands that
 * fragment the Intent through SetPreviousViewKey.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;
using AndroidX.Fragment.App;
using DRADETO.Domain.Localization;
using DRADETO.Presentation.Navigation;
using Android.Graphics;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.Documents;

namespace DRADETO.Droid.UI.Features.TaxesFiledDetail
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustResize,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class TaxesFiledDetailActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            // GetStringExtra returns null when an extra is absent, so the fragment can receive a
            // null code or description.
            var taxesFiledHeaderCode = this.Intent.GetStringExtra("taxElement");
            var taxDescription = this.Intent.GetStringExtra("taxDescription");

            // The header code is later sent to the presenter to load the detail. The description
            // becomes the title text and part of the back button's accessibility label.
            var fragment =  TaxesFiledDetailFragment.NewInstance(taxesFiledHeaderCode, taxDescription);
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }

}
