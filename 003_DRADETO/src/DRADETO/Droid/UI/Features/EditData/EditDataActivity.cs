/*
 * Portrait activity hosting the edit-data screen: it builds an EditDataFragment from the string
 * extra stored under NOTIFICATION_ADDRESS_ID_DATA and passes its own Intent so the fragment can
 * record the previous view key.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Droid.UI.Features.EditData
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class EditDataActivity : DRADETOBasicActivity
    {
        public static readonly string NOTIFICATION_ADDRESS_ID_DATA = "fromMenu";

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = EditDataFragment.NewInstance(Intent.GetStringExtra(NOTIFICATION_ADDRESS_ID_DATA));
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }

    }
}
