// Stand-in for Firebase (app, analytics, crash reporting, messaging): services not rebuilt here;
// calls reach nothing.
using Android.Content;
using Android.OS;

namespace Firebase
{
	public partial class FirebaseApp : Java.Lang.Object
	{
		public static FirebaseApp Instance { get; private set; }
		public static FirebaseApp InitializeApp (Context context) => Instance ??= new FirebaseApp ();
	}
}

namespace Firebase.Analytics
{
	public sealed partial class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();
		public static FirebaseAnalytics GetInstance (Context context) => instance;
		/// <summary>
		/// Empty, so no event is recorded or sent, unlike the real FirebaseAnalytics, which queues
		/// the event for upload.
		/// </summary>
		public void LogEvent (string name, Bundle @params) { }
	}
}

namespace Firebase.Crashlytics
{
	public partial class FirebaseCrashlytics : Java.Lang.Object
	{
		public static FirebaseCrashlytics Instance { get; } = new FirebaseCrashlytics ();
		public void SetCrashlyticsCollectionEnabled (Java.Lang.Boolean enabled) { }
		public void RecordException (Java.Lang.Throwable throwable) { }
	}
}

namespace Firebase.Messaging
{
	public partial class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnNewToken (string token) { }
		public virtual void OnMessageReceived (RemoteMessage message) { }
	}

	public sealed partial class RemoteMessage : Java.Lang.Object
	{
	}
}
