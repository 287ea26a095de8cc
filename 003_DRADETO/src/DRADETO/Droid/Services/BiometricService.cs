using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Biometric;
using AndroidX.Fragment.App;
using DRADETO.Domain.Services;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Java.Util.Concurrent;
using Java.Security;
using Android.Security.Keystore;
using System.Text;
using Newtonsoft.Json;
using Android.Util;
using Java.Net;
using ServiceLocator;
using Microsoft.Maui.ApplicationModel;

namespace DRADETO.Droid.Services;

public class BiometricService : IBiometricService
{
	#region PRIVATE FIELDS

	private readonly KeyStore keyStore;
	const string STORE_NAME = "SecurityStore";
	const string KEY_STORE_NAME = "AndroidKeyStore";

	#endregion

	public BiometricService()
	{
		// Initialize the keystore
		keyStore = KeyStore.GetInstance(KEY_STORE_NAME);
		keyStore.Load(null);
	}

	public BiometryType GetBiometryTypeAvailable()
	{
		var hasBiometryType = BiometricManager.From(Android.App.Application.Context).CanAuthenticate(BiometricManager.Authenticators.BiometricWeak);
		switch (hasBiometryType)
		{
			case BiometricManager.BiometricSuccess:
				// Indicating that the user can use biometric authentication methods
				return BiometryType.ALLOWED;
			case BiometricManager.BiometricErrorNoHardware:
				// Indicating that no biometric hardware is available
				return BiometryType.NONE;
			case BiometricManager.BiometricErrorHwUnavailable:
				// Indicating that the biometric hardware is currently unavailable
				return BiometryType.NONE;
			case BiometricManager.BiometricErrorNoneEnrolled:
				// Indicating that the user hasn't enrolled any biometrics
				return BiometryType.NOT_ENROLLED;
			default:
				// Unknown state, or if biometric authentication is not supported
				return BiometryType.NONE;
		}
	}

	public Task<BiometryAuthResult> AuthenticateAsync(string prompt)
	{
		var completionSource = new TaskCompletionSource<BiometryAuthResult>();

		// Crear la información del prompt biométrico utilizando el generador PromptInfo
		var builder = new BiometricPrompt.PromptInfo.Builder()
			.SetConfirmationRequired(false) // No se requiere confirmación adicional del usuario
			.SetTitle(prompt);

		if ((int) Build.VERSION.SdkInt >= 30)
			builder.SetAllowedAuthenticators(BiometricManager.Authenticators.BiometricStrong | BiometricManager.Authenticators.DeviceCredential);
		else
			builder.SetNegativeButtonText("Cancelar");

		var info = builder.Build();

		// Crear un manejador de autenticación para recibir eventos de autenticación
		AuthenticateHandler handler = new AuthenticateHandler();
		handler.OnChanged += (sender, result) =>
		{
			completionSource.TrySetResult(result);
		};


		IExecutorService executor = Executors.NewSingleThreadExecutor();

		AppCompatActivity activity = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;
		var dialog = new BiometricPrompt(activity, executor, handler);

		// Asegurarse de que la autenticación biométrica siempre se realice en el subproceso principal
		MainThread.BeginInvokeOnMainThread(() =>
		{
			// Iniciar el proceso de autenticación biométrica con el prompt personalizado
			dialog.Authenticate(info);
		});

		return completionSource.Task;
	}

	public Task<BiometryStorageResult> AddOrUpdateItemAsync<T>(string key, T data, string prompt)
	{
		var finishTask = new TaskCompletionSource<BiometryStorageResult>();

		// Crear la información del prompt biométrico utilizando el generador PromptInfo
		var builder = new BiometricPrompt.PromptInfo.Builder()
			.SetConfirmationRequired(false) // No se requiere confirmación adicional del usuario
			.SetTitle(prompt);

		if ((int) Build.VERSION.SdkInt >= 30)
			builder.SetAllowedAuthenticators(BiometricManager.Authenticators.BiometricStrong | BiometricManager.Authenticators.DeviceCredential);
		else
			builder.SetNegativeButtonText("Cancelar");

		AppCompatActivity activity = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;
		var info = builder.Build();

		AddOrUpdateItemHandler callback = new AddOrUpdateItemHandler();
		callback.OnChanged += (sender, result) =>
		{
			finishTask.TrySetResult(result);
		};

		callback.OnSuccess += (sender, e) =>
		{
			// Encrypt the secret
			var serializedItem = JsonConvert.SerializeObject(data);
			byte[] encrypted = e.DoFinal(Encoding.UTF8.GetBytes(serializedItem));

			// Store encrypted
			activity.GetSharedPreferences(STORE_NAME, FileCreationMode.Private)
				.Edit()
				.PutString(key, Base64.EncodeToString(encrypted, 0))
				.PutString(key + "_encryption_iv", Base64.EncodeToString(e.GetIV(), 0))
				.Commit();

			finishTask.TrySetResult(BiometryStorageResult.Success);
		};


		IExecutorService executor = Executors.NewSingleThreadExecutor();

		var dialog = new BiometricPrompt(activity, executor, callback);

		var cipher = GetCipher();
		var secretKey = GetKey(key, CipherMode.EncryptMode);
		cipher.Init(CipherMode.EncryptMode, secretKey);

		// Asegurarse de que la autenticación biométrica siempre se realice en el subproceso principal
		MainThread.BeginInvokeOnMainThread(() =>
		{
			dialog.Authenticate(info, new BiometricPrompt.CryptoObject(cipher));
		});

		return finishTask.Task;
	}

	public Task<Tuple<BiometryStorageResult, T>> GetItemAsync<T>(string key, string prompt)
	{
		var finishTask = new TaskCompletionSource<Tuple<BiometryStorageResult, T>>();

		// Crear la información del prompt biométrico utilizando el generador PromptInfo
		var builder = new BiometricPrompt.PromptInfo.Builder()
			.SetConfirmationRequired(false) // No se requiere confirmación adicional del usuario
			.SetTitle(prompt);

		if ((int) Build.VERSION.SdkInt >= 30)
			builder.SetAllowedAuthenticators(BiometricManager.Authenticators.BiometricStrong | BiometricManager.Authenticators.DeviceCredential);
		else
			builder.SetNegativeButtonText("Cancelar");

		AppCompatActivity activity = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;
		ISharedPreferences mPreferences = activity.GetSharedPreferences(STORE_NAME, FileCreationMode.Private);

		var info = builder.Build();

		var callback = new AddOrUpdateItemHandler();
		callback.OnChanged += (sender, result) =>
		{
			finishTask.TrySetResult(new Tuple<BiometryStorageResult, T>(result, default(T)));
		};

		callback.OnSuccess += (sender, e) =>
		{
			// Encrypted contents
			var encrypted = Base64.Decode(mPreferences.GetString(key, null), 0);
			byte[] bytes = e.DoFinal(encrypted);

			T obtainedObject = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes));

			finishTask.TrySetResult(new Tuple<BiometryStorageResult, T>(BiometryStorageResult.Success, obtainedObject));
		};

		IExecutorService executor = Executors.NewSingleThreadExecutor();

		var ivSpec = new IvParameterSpec(Base64.Decode(mPreferences.GetString(key + "_encryption_iv", null), 0));
		var dialog = new BiometricPrompt(activity, executor, callback);

		var cipher = GetCipher();
		var secretKey = GetKey(key, CipherMode.DecryptMode);
		cipher.Init(CipherMode.DecryptMode, secretKey, ivSpec);

		// Asegurarse de que la autenticación biométrica siempre se realice en el subproceso principal
		MainThread.BeginInvokeOnMainThread(() =>
		{
			dialog.Authenticate(info, new BiometricPrompt.CryptoObject(cipher));
		});

		return finishTask.Task;
	}

	public bool ContainsItem(string key)
	{
		AppCompatActivity activity = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;
		return activity.GetSharedPreferences(STORE_NAME, FileCreationMode.Private).GetString(key, null) != null;
	}

	public void DeleteItem(string key)
	{
		AppCompatActivity activity = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;
		activity.GetSharedPreferences(STORE_NAME, FileCreationMode.Private)
			.Edit()
			.PutString(key, null)
			.Commit();
	}

	#region PRIVATE METHODS

	private Cipher GetCipher()
	{
		return Cipher.GetInstance($"{KeyProperties.KeyAlgorithmAes}/{KeyProperties.BlockModeCbc}/{KeyProperties.EncryptionPaddingPkcs7}");
	}

	public IKey GetKey(string key_name, CipherMode mode)
	{
		//If the key doesn't exists ... generate it for first time.
		if (!keyStore.IsKeyEntry(key_name))
			CreateKey(key_name);

		return keyStore.GetKey(key_name, null);
	}

	public void CreateKey(string key_name)
	{
		var keygen = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KEY_STORE_NAME);

		var context = ServiceLocator.Locator.Current.GetService<Activity>() as AppCompatActivity;

		keygen.Init(new KeyGenParameterSpec.Builder(key_name, KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
			.SetBlockModes(KeyProperties.BlockModeCbc)
			.SetUserAuthenticationRequired(key_name.Equals(context.PackageName))
			.SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7)
			.Build());

		keygen.GenerateKey();
	}

	#endregion

	#region Nested classes

	public class AuthenticateHandler : BiometricPrompt.AuthenticationCallback
	{
		public event EventHandler<BiometryAuthResult> OnChanged;

		public override void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
		{
			base.OnAuthenticationSucceeded(result);

			OnChanged?.Invoke(this, BiometryAuthResult.BIOMETRY_SUCCESS);
		}

		public override void OnAuthenticationFailed()
		{
			base.OnAuthenticationFailed();

			// A finger that is not recognised leaves the prompt open for another try: only success or an error ends it.
		}

		public override void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString)
		{
			base.OnAuthenticationError(errorCode, errString);

			var result = BiometryAuthResult.BIOMETRY_FAILED;
			switch (errorCode)
			{
				case BiometricPrompt.ErrorLockout:
					result = BiometryAuthResult.BIOMETRY_NOT_AVAILABLE;
					break;
				case BiometricPrompt.ErrorNegativeButton:
					result = BiometryAuthResult.BIOMETRY_USER_FALLBACK;
					break;
				case BiometricPrompt.ErrorUserCanceled:
					result = BiometryAuthResult.BIOMETRY_USER_FALLBACK;
					break;
			}

			OnChanged?.Invoke(this, result);
		}
	}

	public class AddOrUpdateItemHandler : BiometricPrompt.AuthenticationCallback
	{
		public event EventHandler<BiometryStorageResult> OnChanged;

		public event EventHandler<Cipher> OnSuccess;

		public override void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
		{
			base.OnAuthenticationSucceeded(result);

			var cipher = result.CryptoObject.Cipher;

			OnSuccess?.Invoke(this, cipher);
		}

		public override void OnAuthenticationFailed()
		{
			base.OnAuthenticationFailed();

			// A finger that is not recognised leaves the prompt open for another try: only success or an error ends it.
		}

		public override void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString)
		{
			base.OnAuthenticationError(errorCode, errString);

			var result = BiometryStorageResult.AuthFailed;
			switch (errorCode)
			{
				case BiometricPrompt.ErrorLockout:
					result = BiometryStorageResult.Cancelled;
					break;
				case BiometricPrompt.ErrorNegativeButton:
					result = BiometryStorageResult.Cancelled;
					break;
				case BiometricPrompt.ErrorUserCanceled:
					result = BiometryStorageResult.Cancelled;
					break;
			}

			OnChanged?.Invoke(this, result);
		}
	}

	#endregion
}
