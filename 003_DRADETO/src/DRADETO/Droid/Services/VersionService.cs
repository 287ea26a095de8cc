/*
 * Reads the installed app's version code and name from the package manager and reports the
 * platform as Android.
 */
using Android.OS;
using DRADETO.Domain.Services;

namespace DRADETO.Droid.Services;

public class VersionService : IVersionService
{
	public int GetVersion()
	{
		var context = Android.App.Application.Context;

		var version = context.ApplicationContext.PackageManager.GetPackageInfo(context.PackageName, 0);
		int versionNumber;

		// Check the Android version and use the appropriate property
		if (Build.VERSION.SdkInt >= BuildVersionCodes.P) // API 28 or higher (Android 9 Pie)
		{
			// LongVersionCode is only available from API 28 on, and the cast keeps its low 32
			// bits, which hold the plain version code, dropping any major-version part.
			versionNumber = (int) version.LongVersionCode;
		}
		else
		{
			versionNumber = version.VersionCode;
		}

		return versionNumber;
	}

	public string GetVersionName()
	{
		var context = Android.App.Application.Context;
		var version = context.ApplicationContext.PackageManager.GetPackageInfo(context.PackageName, 0);

		return version.VersionName;
	}

	public VersionType GetVersionType()
	{
		return VersionType.Android;
	}
}
