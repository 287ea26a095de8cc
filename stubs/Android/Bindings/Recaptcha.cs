// Stand-in for the reCAPTCHA adapter binding (Com.Torvaria.Recaptchaadapterhelper): there is no
// reCAPTCHA service here; the client is made and a token handed back, each answer reported to the
// binding interface on the main thread.
using Android.Runtime;

namespace Com.Torvaria.Recaptchaadapterhelper
{
	public partial interface IMRecaptchaAdapterBinding : IJavaObject
	{
		void GetClientFinished (bool error, string msg);
		void GetTokenFinished (bool error, string msg, string token);
	}

	public partial class MRecaptchaAdapter : Java.Lang.Object
	{
		bool hasClient;

		public MRecaptchaAdapter () { }

		public void GetClient (Android.App.Application application, IMRecaptchaAdapterBinding binding, string siteKey)
		{
			hasClient = true;
			Android.App.ActivityThread.Post (() => binding.GetClientFinished (false, ""));
		}

		public void GetToken (IMRecaptchaAdapterBinding binding, string action)
		{
			var ok = hasClient;
			Android.App.ActivityThread.Post (() => binding.GetTokenFinished (!ok, ok ? "" : "Client is not valid!", ok ? "standin-" + action + "-" + Guid.NewGuid ().ToString ("N") : ""));
		}
	}
}
