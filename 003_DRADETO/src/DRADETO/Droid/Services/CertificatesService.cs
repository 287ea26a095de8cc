/*
 * Reads certificate files and pulls the parts the app needs from a PKCS#12 bundle. GetCertInfo
 * parses the bundle with BouncyCastle on a worker thread to fill a CertInfo for display, keeping
 * the raw bytes in Content. GetCertificateObjectToLogin later reloads those same bytes with the
 * Java PKCS12 KeyStore to get the RSA private key and certificate chain for login. Both need the
 * bundle's passphrase, and failures such as a wrong passphrase, unreadable bytes or a missing key
 * entry come back as null rather than as an exception.
 */
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Services;
using Java.Lang;
using Java.Security;
using Java.Security.Cert;
using Java.Security.Spec;
using Java.Util;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using System.IO;
using System.Threading.Tasks;
using Boolean = Java.Lang.Boolean;
using Exception = System.Exception;
using KeyStore = Java.Security.KeyStore;
using String = System.String;
using X509Certificate = Java.Security.Cert.X509Certificate;

namespace DRADETO.Droid.Services;

public class CertificatesService : ICertificatesService
{
	public byte[] GetFileFromPath(string path)
	{
		if (string.IsNullOrEmpty(path))
			return null;

		try
		{
			if (System.IO.File.Exists(path))
				return System.IO.File.ReadAllBytes(path);
			else
				return null;
		}
		catch (Exception ex)
		{
			System.Console.WriteLine("Error al leer el archivo: " + ex.Message);
			return null;
		}
	}

	/// <summary>
	/// Returns the trimmed text after the first "clave=" up to the next comma or the end, or null
	/// when the key is absent; e.g. "CN=Test User, O=Org" with clave "CN" starts at index 3, stops
	/// at the comma at 12 and gives "Test User".
	/// </summary>
	private string ExtraerValorDeSubject(string subject, string clave)
	{
		string stringClave = clave + "=";
		int startOfValue = subject.IndexOf(stringClave);
		if (startOfValue == -1) return null;

		startOfValue += stringClave.Length;
		int endOfValue = subject.IndexOf(',', startOfValue);
		if (endOfValue == -1) endOfValue = subject.Length;

		return subject.Substring(startOfValue, endOfValue - startOfValue).Trim();
	}

	public async Task<CertInfo> GetCertInfo(byte[] certificateBytes, string passphrase)
	{
		return await Task.Run(() =>
		{
			var result = new CertInfo();

			if (certificateBytes == null || certificateBytes.Length == 0)
				return null;

			try
			{
				using (var stream = new MemoryStream(certificateBytes))
				{
					var store = new Pkcs12StoreBuilder().Build();
					// A wrong passphrase or damaged bytes throw here, and the catch turns that
					// into null.
					store.Load(stream, passphrase.ToCharArray());

					string alias = null;

					// Encontrar el alias que es un KeyEntry
					foreach (string a in store.Aliases)
					{
						// Only the first alias that holds a private key is used, so a bundle with
						// certificates alone yields null.
						if (store.IsKeyEntry(a))
						{
							alias = a;
							break;
						}
					}

					if (alias == null)
						return null;

					var certEntry = store.GetCertificate(alias);
					var certificate = certEntry.Certificate;

					result.SerialNumber = certificate.SerialNumber.ToString(16);
					result.NumberIdentifier = ExtraerValorDeSubject(certificate.SubjectDN.ToString(), "SERIALNUMBER");

					result.StartDate = certificate.NotBefore;
					result.EndDate = certificate.NotAfter;

					result.Issuer = ExtraerValorDeSubject(certificate.IssuerDN.ToString(), "CN");
					result.Name = ExtraerValorDeSubject(certificate.SubjectDN.ToString(), "CN");
					result.Content = certificateBytes; // Guardar el contenido en el resultado

					// Counted as a company when the subject carries an organisation (O) value.
					result.IsCompany = ExtraerValorDeSubject(certificate.SubjectDN.ToString(), "O") != null;
				}

				return result;
			}
			catch (System.Exception)
			{
				return null;
			}
		});
	}

	public AuthObject GetCertificateObjectToLogin(CertInfo certInfo, string passphrase)
	{
		try
		{
			KeyStore keyStore = KeyStore.GetInstance("PKCS12");
			X509Certificate[] certificateChain = null;
			IPrivateKey privateKey = null;

			using (var stream = new MemoryStream(certInfo.Content))
			{
				keyStore.Load(stream, passphrase.ToCharArray());
			}

			// Every alias is visited, and a later alias overwrites the key or chain found under an
			// earlier one.
			var aliases = keyStore.Aliases();
			while (aliases.HasMoreElements)
			{
				var alias = aliases.NextElement().ToString();

				var key = keyStore.GetKey(alias, passphrase.ToCharArray());
				if (key != null)
				{
					// Obtener la clave privada
					var keySpec = new PKCS8EncodedKeySpec(key.GetEncoded());
					// The key is rebuilt from its PKCS#8 encoding as RSA, so a key of another type
					// throws and the method returns null.
					privateKey = KeyFactory.GetInstance("RSA").GeneratePrivate(keySpec);
				}

				// Obtener la cadena de certificados
				var certChain = keyStore.GetCertificateChain(alias);
				if (certChain != null)
				{
					certificateChain = new X509Certificate[certChain.Length];
					for (int i = 0; i < certChain.Length; i++)
					{
						certificateChain[i] = (X509Certificate) certChain[i];
					}
				}
			}

			// Login needs both parts, so a bundle lacking either gives null.
			if (privateKey == null || certificateChain == null)
				return null;

			return new AuthObject
			{
				PrivateKey = privateKey,
				CertificateChain = certificateChain
			};
		}
		catch (Exception)
		{
			return null;
		}
	}
}
