// Stand-in for Mono.Android's Android.Provider, Android.Security.Keystore and Android.Manifest:
// the names the app calls.
namespace Android.Provider
{
	public static partial class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
	}

	public static partial class OpenableColumns
	{
		public const string Size = "_size";
	}
}

namespace Android.Security.Keystore
{
	[Flags] public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4 }

	public static partial class KeyProperties
	{
		public const string KeyAlgorithmAes = "AES";
		public const string BlockModeCbc = "CBC";
		public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
	}

	public sealed partial class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		public string KeystoreAlias { get; private set; }
		public KeyStorePurpose Purposes { get; private set; }

		public sealed partial class Builder : Java.Lang.Object
		{
			readonly KeyGenParameterSpec spec = new KeyGenParameterSpec ();
			public Builder (string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; spec.Purposes = purposes; }
			/// <summary>
			/// This builder setter and the next two ignore their arguments, so the built spec holds
			/// only the alias and purposes.
			/// </summary>
			public Builder SetBlockModes (params string[] blockModes) => this;
			public Builder SetEncryptionPaddings (params string[] paddings) => this;
			public Builder SetUserAuthenticationRequired (bool required) => this;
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
			public const string Camera = "android.permission.CAMERA";
		}
	}
}
