/*
 * Wraps Firebase Crashlytics: Init turns collection on, and RecordError reports a message as a
 * non-fatal exception built from a Java Throwable.
 */
using DRADETO.Domain.Services;
using Boolean = Java.Lang.Boolean;
using Throwable = Java.Lang.Throwable;

namespace DRADETO.Droid.Services;

public class CrashlyticsService : ICrashlyticsService
{
	public void Init()
	{
		Firebase.Crashlytics.FirebaseCrashlytics.Instance.SetCrashlyticsCollectionEnabled(new Boolean(true));
	}

	public void RecordError(string error)
	{
		Firebase.Crashlytics.FirebaseCrashlytics.Instance.RecordException(new Throwable(error));
	}
}
