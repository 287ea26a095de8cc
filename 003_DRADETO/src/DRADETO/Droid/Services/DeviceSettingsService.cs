using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using DRADETO.Domain.Services;
using Domain.Services;
using ServiceLocator;
using System;
using System.IO;

namespace DRADETO.Droid.Services;

public class DeviceSettingsService : IDeviceSettingsService
{
	private Android.App.Application application;
	public DeviceSettingsService(Android.App.Application application)
	{
		this.application = application;
	}

	public void PushNotificationsEnable(Action<bool> handle)
	{
		var activity = ServiceLocator.Locator.Current.GetService<Android.App.Activity>();

		var enabled = NotificationManagerCompat.From(activity).AreNotificationsEnabled();

		handle(enabled);
	}

	public void OpenAppSettings()
	{
		var packageName = application.PackageName;

		// Construye un URI con la información del paquete
		var uri = Android.Net.Uri.FromParts("package", packageName, null);

		// Crea un Intent para abrir la pantalla de configuración de la aplicación
		var settingsIntent = new Android.Content.Intent(Android.Provider.Settings.ActionApplicationDetailsSettings);

		// Añade flags adicionales si es necesario
		settingsIntent.AddFlags(ActivityFlags.NewTask);

		// Añade el URI con la información del paquete
		settingsIntent.SetData(uri);

		// Inicia la actividad de configuración de la aplicación
		Android.App.Application.Context.StartActivity(settingsIntent);
	}

	public string GetDeviceLanguage()
	{
		var service = ServiceLocator.Locator.Current.GetService<ISettingsService>();
		return service.GetValueOrDefault<string>("SelectedLanguage", "CA");
	}

	public string GetDbPath()
	{
		var dbName = "DRADETO.db3";

		// Obtiene la ruta absoluta al directorio de documentos.
		var filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), dbName);
		var finalFilePath = filePath;

		if (filePath.Contains("/Documents")) // Si el path no contiene _/Documents_, la base de datos se guarda correctamente
		{
			var iosPath = filePath.Split("/Documents");
			finalFilePath = iosPath[0] + iosPath[1];
		}

		return finalFilePath;
	}
}
