/*
 * Connects a reCAPTCHA adapter library to the app through callbacks. GetClient and GetToken store
 * the caller's callback and start the adapter. The adapter reports back through GetClientFinished
 * and GetTokenFinished, which invoke the stored callbacks. HasClient tells whether the last client
 * request succeeded.
 */
using Android.App;
using DRADETO.Domain.Services;
using Com.Torvaria.Recaptchaadapterhelper;
using Java.Lang;
using ServiceLocator;
using System;

namespace DRADETO.Droid.Services;

public class RecaptchaService : Java.Lang.Object, IRecaptchaService, IMRecaptchaAdapterBinding
{
	const string SITE_KEY = "YOUR_RECAPTCHA_SITE_KEY";
	private MRecaptchaAdapter adapter;
	private Action<bool, string> getClientCallback;
	private Action<bool, string, string> getTokenCallback;

	public RecaptchaService()
	{
		adapter = new MRecaptchaAdapter();
	}

	private bool hasClient = false;
	public bool HasClient()
	{
		return hasClient;
	}

	public void GetClient(Action<bool, string> getClientCallback)
	{
		this.getClientCallback = getClientCallback;

		var activity = ServiceLocator.Locator.Current.GetService<Activity>();

		adapter.GetClient(activity.Application, this, SITE_KEY);
	}

	public void GetToken(Action<bool, string, string> getTokenCallback)
	{
		if (adapter == null)
		{
			getTokenCallback(true, "Client is not valid!", "");
		}

		this.getTokenCallback = getTokenCallback;

		adapter.GetToken(this, "login");
	}

	public void GetClientFinished(bool error, string msg)
	{
		// The flag is set before the callback runs, so the caller can already check HasClient
		// inside it.
		hasClient = !error;
		getClientCallback(error, msg);
	}

	public void GetTokenFinished(bool error, string msg, string token)
	{
		getTokenCallback(error, msg, token);
	}
}
