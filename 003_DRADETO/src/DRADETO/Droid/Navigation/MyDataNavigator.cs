/*
 * Navigation from the personal data screen to contact data, the edit form, in-app web pages and
 * the confirmation screen. Each launch goes through the host DRADETOBasicActivity and leaves this
 * screen open; only GoBack finishes it.
 */
using DRADETO.Droid.UI.Features.ContactData;
using DRADETO.Droid.UI.Features.EditData;
using DRADETO.Droid.UI.Features.EditDataConfirmation;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class MyDataNavigator : BaseNavigator, IMyDataNavigator
    {

        public void GoToContactData()
        {
            var intent = new Android.Content.Intent(activity, typeof(ContactDataActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoBack()
        {
            activity.Finish();
        }
        public void GoToEditData(string notificationAddressId)
        {
            var intent = new Android.Content.Intent(activity, typeof(EditDataActivity));
            // The key comes from EditDataActivity's own constant, so both sides share one
            // definition.
            intent.PutExtra(EditDataActivity.NOTIFICATION_ADDRESS_ID_DATA, notificationAddressId);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenWebView(string url)
        {
            var intent = new Android.Content.Intent(activity, typeof(WebActivity));
            intent.PutExtra("URL", url);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void GoToConfirmation(Domain.Model.EditData.ProcessedInformation info)
        {
            var intent = new Android.Content.Intent(activity, typeof(EditDataConfirmationActivity));
            // Unlike the ContactData and EditData versions, this adds unsubscribe as true and does
            // not finish the current screen.
            intent.PutExtra("processedInfo", Newtonsoft.Json.JsonConvert.SerializeObject(info));
            intent.PutExtra("unsubscribe", true);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
