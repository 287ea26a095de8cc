/*
 * Navigation for the edit-data form: going back finishes it, and confirmation replaces it with
 * EditDataConfirmationActivity, which receives the processed information as JSON.
 */
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Features.EditData;
using DRADETO.Droid.UI.Features.EditDataConfirmation;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Newtonsoft.Json;

namespace DRADETO.Droid.Navigation
{
    public class EditDataNavigator : BaseNavigator, IEditDataNavigator
    {
        public void GoBack()
        {
            activity.Finish();
        }

        public void GoToConfirmation(ProcessedInformation info)
        {
            var intent = new Android.Content.Intent(activity, typeof(EditDataConfirmationActivity));
            intent.PutExtra("processedInfo", JsonConvert.SerializeObject(info));

            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
            // Finishing after the start takes the form off the back stack, so pressing back on the
            // confirmation screen does not return to it.
            activity.Finish();
        }

        public void OpenWebView(string url)
        {
        }
    }
}
