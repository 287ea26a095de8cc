// Stand-in for Mono.Android's Java.Security (IKey, KeyStore, KeyFactory), Java.Security.Spec and
// Java.Security.Cert, done with System.Security.Cryptography: a "PKCS12" store is loaded from its
// bytes and password; the "AndroidKeyStore" is an in-memory store, kept for the process, that
// holds the keys its KeyGenerator makes.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Android.Runtime;
using Java.Interop;
using Java.Security.Cert;
using Java.Security.Spec;
using X509Certificate = Java.Security.Cert.X509Certificate;

namespace Java.Security
{
	[Register ("java/security/Key", DoNotGenerateAcw = true)]
	public partial interface IKey : IJavaObject, IJavaPeerable
	{
		string Algorithm { get; }
		string Format { get; }
		byte[] GetEncoded ();
	}

	[Register ("java/security/PrivateKey", DoNotGenerateAcw = true)]
	public partial interface IPrivateKey : IKey
	{
	}

	// A key held as its encoded bytes (PKCS#8 for a private key, raw for a secret key).
	sealed class EncodedKey : Java.Lang.Object, IPrivateKey, Javax.Crypto.ISecretKey
	{
		readonly byte[] encoded;

		public EncodedKey (string algorithm, string format, byte[] encoded)
		{
			Algorithm = algorithm;
			Format = format;
			this.encoded = encoded;
		}

		public string Algorithm { get; }
		public string Format { get; }
		public byte[] GetEncoded () => (byte[]) encoded.Clone ();
	}

	[Register ("java/security/KeyStore", DoNotGenerateAcw = true)]
	public partial class KeyStore : Java.Lang.Object
	{
		internal sealed class Entry
		{
			public IKey Key;
			public Certificate[] Chain;
		}

		internal static readonly Dictionary<string, Entry> AndroidKeyStore = new ();

		readonly string type;
		Dictionary<string, Entry> entries;

		KeyStore (string type)
		{
			this.type = type;
		}

		/// <summary>
		/// Any type name is accepted, and every type but AndroidKeyStore is read as PKCS12; Java
		/// throws KeyStoreException for an unknown type.
		/// </summary>
		public static KeyStore GetInstance (string type) => new KeyStore (type);

		public virtual void Load (ILoadStoreParameter param)
		{
			Load ((Stream) null, null);
		}

		public virtual void Load (Stream stream, char[] password)
		{
			if (type == "AndroidKeyStore") {
				entries = AndroidKeyStore;
				return;
			}
			entries = new Dictionary<string, Entry> ();
			if (stream == null)
				return;
			using var buffer = new MemoryStream ();
			stream.CopyTo (buffer);
			var certificates = X509CertificateLoader.LoadPkcs12Collection (buffer.ToArray (), password == null ? null : new string (password), X509KeyStorageFlags.Exportable | X509KeyStorageFlags.EphemeralKeySet);
			var chain = certificates.Select (c => (Certificate) new X509Certificate (c.RawData)).ToArray ();
			foreach (var certificate in certificates.Where (c => c.HasPrivateKey)) {
				var alias = string.IsNullOrEmpty (certificate.FriendlyName) ? certificate.Thumbprint.ToLowerInvariant () : certificate.FriendlyName;
				// Only RSA private keys are kept; other algorithms leave a null key, so IsKeyEntry
				// is false, unlike Java.
				using var rsa = certificate.GetRSAPrivateKey ();
				var leaf = chain.First (c => ((X509Certificate) c).Matches (certificate));
				// The chain is this key's certificate, then every other certificate in the file in
				// file order.
				entries [alias] = new Entry {
					Key = rsa == null ? null : new EncodedKey ("RSA", "PKCS#8", rsa.ExportPkcs8PrivateKey ()),
					Chain = new [] { leaf }.Concat (chain.Where (c => c != leaf)).ToArray (),
				};
			}
		}

		Dictionary<string, Entry> Entries => entries ?? throw new KeyStoreException ("Uninitialized keystore");

		public virtual Java.Util.IEnumeration Aliases () => new Java.Util.ListEnumeration (Entries.Keys.Select (k => (Java.Lang.Object) k).ToList ());

		public virtual bool IsKeyEntry (string alias) => Entries.TryGetValue (alias, out var e) && e.Key != null;

		/// <summary>
		/// The password is ignored, unlike Java's PKCS12 getKey.
		/// </summary>
		public virtual IKey GetKey (string alias, char[] password) => Entries.TryGetValue (alias, out var e) ? e.Key : null;

		public virtual Certificate[] GetCertificateChain (string alias) => Entries.TryGetValue (alias, out var e) ? e.Chain : null;

		[Register ("java/security/KeyStore$LoadStoreParameter", DoNotGenerateAcw = true)]
		public partial interface ILoadStoreParameter : IJavaObject, IJavaPeerable
		{
		}
	}

	[Register ("java/security/KeyStoreException", DoNotGenerateAcw = true)]
	public partial class KeyStoreException : Java.Lang.Exception
	{
		public KeyStoreException (string message) : base (message) { }
	}

	[Register ("java/security/KeyFactory", DoNotGenerateAcw = true)]
	public partial class KeyFactory : Java.Lang.Object
	{
		readonly string algorithm;

		KeyFactory (string algorithm)
		{
			this.algorithm = algorithm;
		}

		public static KeyFactory GetInstance (string algorithm) => new KeyFactory (algorithm);

		public IPrivateKey GeneratePrivate (IKeySpec keySpec)
		{
			// A spec other than PKCS8EncodedKeySpec throws InvalidCastException, not Java's
			// InvalidKeySpecException.
			var encoded = ((PKCS8EncodedKeySpec) keySpec).GetEncoded ();
			// The bytes must import as RSA whatever the factory's algorithm, so an EC key is
			// rejected, unlike Java.
			using var rsa = RSA.Create ();
			rsa.ImportPkcs8PrivateKey (encoded, out _);
			return new EncodedKey (algorithm, "PKCS#8", encoded);
		}
	}
}

namespace Java.Security.Spec
{
	[Register ("java/security/spec/KeySpec", DoNotGenerateAcw = true)]
	public partial interface IKeySpec : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/security/spec/AlgorithmParameterSpec", DoNotGenerateAcw = true)]
	public partial interface IAlgorithmParameterSpec : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/security/spec/PKCS8EncodedKeySpec", DoNotGenerateAcw = true)]
	public partial class PKCS8EncodedKeySpec : Java.Lang.Object, IKeySpec
	{
		readonly byte[] encoded;

		public PKCS8EncodedKeySpec (byte[] encodedKey)
		{
			encoded = (byte[]) encodedKey.Clone ();
		}

		public byte[] GetEncoded () => (byte[]) encoded.Clone ();
	}
}

namespace Java.Security.Cert
{
	[Register ("java/security/cert/Certificate", DoNotGenerateAcw = true)]
	public abstract partial class Certificate : Java.Lang.Object
	{
		public abstract byte[] GetEncoded ();
	}

	[Register ("java/security/cert/X509Certificate", DoNotGenerateAcw = true)]
	public partial class X509Certificate : Certificate
	{
		readonly System.Security.Cryptography.X509Certificates.X509Certificate2 certificate;

		internal X509Certificate (byte[] encoded)
		{
			certificate = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate (encoded);
		}

		internal bool Matches (System.Security.Cryptography.X509Certificates.X509Certificate2 other) => certificate.Thumbprint == other.Thumbprint;

		public override byte[] GetEncoded () => certificate.RawData;
		public override string ToString () => certificate.Subject;
	}
}
