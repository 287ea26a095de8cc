/*
 * Hosts the filed-tax header list. It reads the "headersList" intent extra as JSON and
 * deserializes it into TaxFiled objects. These go to a new TaxesFiledHeaderListFragment, along
 * with the intent, so the fragment can take its previous-view key.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using DRADETO.Droid.UI.Base;
using DRADETO.Domain.Model.Taxes;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.TaxesFiledHeader
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class TaxesFiledHeaderListActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            string headersListStr = Intent.GetStringExtra("headersList");
            List<TaxFiled> payments =
                JsonConvert.DeserializeObject<List<TaxFiled>>(headersListStr);
            TaxesFiledHeaderListFragment dremFragment = TaxesFiledHeaderListFragment.NewInstance(data: payments);
            dremFragment.SetPreviousViewKey(Intent);
            return dremFragment;
        }
    }
}
