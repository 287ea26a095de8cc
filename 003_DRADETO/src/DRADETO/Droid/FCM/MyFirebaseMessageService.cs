/*
 * Receives Firebase Cloud Messaging events for the app. The attribute registers the service,
 * unexported, for the messaging event action, and each new registration token goes to a helper
 * after the base handling runs.
 */
using Android.App;
using Firebase.Messaging;

namespace DRADETO.Droid.FCM
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessageService : FirebaseMessagingService
    {
        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);
            notifyTokenRefresh(token);
        }


        public override void OnMessageReceived(RemoteMessage message)
        {

        }

        void notifyTokenRefresh(string token)
        {
        }
    }
}
