/*
 * Portrait activity hosting the edit-data confirmation screen; it reads a JSON
 * ProcessedInformation and three flags from its Intent and hands them to
 * EditDataConfirmationFragment.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Domain.Model.EditData;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.EditDataConfirmation
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class EditDataConfirmationActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var processedInfo = Intent.GetStringExtra("processedInfo");
            // Missing boolean extras default to false; with all three false the fragment shows the
            // address-modified message and keeps the send button as the layout defines it.
            var unsubscribe = Intent.GetBooleanExtra("unsubscribe", false);
            var dataModified = Intent.GetBooleanExtra("dataModified", false);
            var fromMyData = Intent.GetBooleanExtra("fromMyData", false);

            // The processedInfo extra is deserialized with Newtonsoft.Json; the fragment later
            // reads Csv and IdDoc from the result.
            var fragment = EditDataConfirmationFragment.NewInstance(JsonConvert.DeserializeObject<ProcessedInformation>(processedInfo), unsubscribe, dataModified, fromMyData);
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }

}
