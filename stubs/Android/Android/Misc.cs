// Stand-in for Mono.Android's Android.Provider, Android.Security.Keystore and Android.Manifest:
// the names the app calls.
namespace Android.Provider
{
	public static partial class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
		public const string ActionSettings = "android.settings.SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionSecuritySettings = "android.settings.SECURITY_SETTINGS";
		public const string ActionFingerprintEnroll = "android.settings.FINGERPRINT_ENROLL";
		public const string ActionBiometricEnroll = "android.settings.BIOMETRIC_ENROLL";
		public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
		public const string ExtraBiometricAuthenticatorsAllowed = "android.provider.extra.BIOMETRIC_AUTHENTICATORS_ALLOWED";

		public static partial class Secure
		{
			public const string AndroidId = "android_id";
			public static string GetString (Android.Content.ContentResolver resolver, string name) => name == AndroidId ? "0000000000000000" : null;
		}
	}

	public static partial class OpenableColumns
	{
		public const string DisplayName = "_display_name";
		public const string Size = "_size";
	}

	public static partial class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";
	}
}

namespace Android.Security.Keystore
{
	[Flags] public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4, Verify = 8 }

	public static partial class KeyProperties
	{
		public const string KeyAlgorithmAes = "AES";
		public const string KeyAlgorithmRsa = "RSA";
		public const string BlockModeCbc = "CBC";
		public const string BlockModeGcm = "GCM";
		public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
		public const string EncryptionPaddingNone = "NoPadding";
	}

	public sealed partial class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		public string KeystoreAlias { get; private set; }
		public KeyStorePurpose Purposes { get; private set; }

		public sealed partial class Builder : Java.Lang.Object
		{
			readonly KeyGenParameterSpec spec = new KeyGenParameterSpec ();
			public Builder (string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; spec.Purposes = purposes; }
			public Builder SetBlockModes (params string[] blockModes) => this;
			public Builder SetEncryptionPaddings (params string[] paddings) => this;
			public Builder SetUserAuthenticationRequired (bool required) => this;
			public Builder SetInvalidatedByBiometricEnrollment (bool invalidate) => this;
			public Builder SetRandomizedEncryptionRequired (bool required) => this;
			public Builder SetKeySize (int keySize) => this;
			public KeyGenParameterSpec Build () => spec;
		}
	}
}

namespace Android
{
	public static partial class Manifest
	{
		public static partial class Permission
		{
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string Camera = "android.permission.CAMERA";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
			public const string CallPhone = "android.permission.CALL_PHONE";
			public const string UseBiometric = "android.permission.USE_BIOMETRIC";
			public const string UseFingerprint = "android.permission.USE_FINGERPRINT";
		}
	}
}
