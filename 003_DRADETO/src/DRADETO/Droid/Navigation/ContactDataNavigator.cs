/*
 * Navigation for the contact data screen. Confirmation and close each start the next screen and
 * then finish this activity, GoBack only finishes it, and links open in an external app.
 */
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Features.EditDataConfirmation;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Newtonsoft.Json;
using System;

namespace DRADETO.Droid.Navigation
{
    public class ContactDataNavigator : BaseNavigator, IContactDataNavigator
    {
        public void GoToConfirmation(ProcessedInformation info, bool fromMyData)
        {
            var intent = new Android.Content.Intent(activity, typeof(EditDataConfirmationActivity));
            // The processed information travels as a JSON string, so the receiver must deserialize
            // it as ProcessedInformation. From here dataModified is always true.
            intent.PutExtra("processedInfo", JsonConvert.SerializeObject(info));
            intent.PutExtra("dataModified", true);
            intent.PutExtra("fromMyData", fromMyData);
            // When the caller is not coming from My Data, MainActivity is started first so that it
            // sits below the confirmation screen, which is started after it and ends up on top.
            if (!fromMyData)
            {
                var mainIntent = new Android.Content.Intent(activity, typeof(MainActivity));
                activity.StartActivity(mainIntent);
            }
                

            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
            // Finishing after both starts takes this screen off the back stack.
            activity.Finish();
        }

        public void Close()
        {
            // Unlike GoBack, closing goes to MainActivity before finishing instead of only
            // finishing.
            var intent = new Android.Content.Intent(activity, typeof(MainActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
            activity.Finish();
        }

        public void GoBack()
        {
            activity.Finish();
        }

        public void OpenBrowser(string url)
        {
            Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(url));
            activity.StartActivity(ıntent);
        }
    }
}
