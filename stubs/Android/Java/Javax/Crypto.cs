// Stand-in for Mono.Android's Javax.Crypto (Cipher, KeyGenerator, ISecretKey) and
// Javax.Crypto.Spec, done with System.Security.Cryptography.Aes. A KeyGenerator of the
// "AndroidKeyStore" provider puts the key it makes in that store under the spec's alias.
using System.Security.Cryptography;
using Android.Runtime;
using Java.Security;
using Java.Security.Spec;

namespace Javax.Crypto
{
	[Register ("javax/crypto/SecretKey", DoNotGenerateAcw = true)]
	public partial interface ISecretKey : IKey
	{
	}

	public enum CipherMode
	{
		EncryptMode = 1,
		DecryptMode = 2,
	}

	[Register ("javax/crypto/Cipher", DoNotGenerateAcw = true)]
	public partial class Cipher : Java.Lang.Object
	{
		readonly string transformation;
		CipherMode mode;
		byte[] key;
		byte[] iv;

		Cipher (string transformation)
		{
			this.transformation = transformation;
		}

		/// <summary>
		/// The transformation is stored but never read, so every Cipher here does AES in CBC mode
		/// with PKCS7 padding, while the real Cipher follows the requested string or throws.
		/// </summary>
		public static Cipher GetInstance (string transformation) => new Cipher (transformation);

		public virtual void Init (CipherMode opmode, IKey key)
		{
			Init (opmode, key, null);
		}

		public virtual void Init (CipherMode opmode, IKey key, IAlgorithmParameterSpec @params)
		{
			mode = opmode;
			this.key = key.GetEncoded ();
			iv = (@params as Spec.IvParameterSpec)?.GetIV ();
			if (iv == null && opmode == CipherMode.EncryptMode)
				iv = RandomNumberGenerator.GetBytes (16);
		}

		public virtual byte[] GetIV () => iv == null ? null : (byte[]) iv.Clone ();

		public virtual byte[] DoFinal (byte[] input)
		{
			using var aes = Aes.Create ();
			aes.Key = key;
			return mode == CipherMode.EncryptMode
				? aes.EncryptCbc (input, iv, PaddingMode.PKCS7)
				: aes.DecryptCbc (input, iv, PaddingMode.PKCS7);
		}
	}

	[Register ("javax/crypto/KeyGenerator", DoNotGenerateAcw = true)]
	public partial class KeyGenerator : Java.Lang.Object
	{
		readonly string algorithm;
		readonly string provider;
		string alias;

		KeyGenerator (string algorithm, string provider)
		{
			this.algorithm = algorithm;
			this.provider = provider;
		}

		public static KeyGenerator GetInstance (string algorithm, string provider) => new KeyGenerator (algorithm, provider);

		public void Init (IAlgorithmParameterSpec @params)
		{
			alias = (@params as Android.Security.Keystore.KeyGenParameterSpec)?.KeystoreAlias;
		}

		public ISecretKey GenerateKey ()
		{
			// The key is always 32 random bytes, whatever the spec asks, and its bytes stay
			// readable, unlike a real AndroidKeyStore key.
			var key = new EncodedKey (algorithm, "RAW", RandomNumberGenerator.GetBytes (256 / 8));
			if (provider == "AndroidKeyStore" && alias != null)
				lock (KeyStore.AndroidKeyStore)
					KeyStore.AndroidKeyStore [alias] = new KeyStore.Entry { Key = key };
			return key;
		}
	}
}

namespace Javax.Crypto.Spec
{
	[Register ("javax/crypto/spec/IvParameterSpec", DoNotGenerateAcw = true)]
	public partial class IvParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
	{
		readonly byte[] iv;

		public IvParameterSpec (byte[] iv)
		{
			this.iv = (byte[]) iv.Clone ();
		}

		public byte[] GetIV () => (byte[]) iv.Clone ();
	}
}
