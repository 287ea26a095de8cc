/*
 * Lets the user pick a PKCS#12 file in the system document chooser and returns a path to a local
 * copy of it. SetController must run first to supply the activity. PickFileAsync starts the
 * chooser with request code 1000 and returns a pending task. OnActivityResult completes that task
 * with the copied file's path, or with null when the pick is cancelled or the copy fails.
 */
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using DRADETO.Domain.Services;
using Java.Interop;
using System;
using System.Threading.Tasks;
using System.IO;
using Activity = Android.App.Activity;
using Fragment = AndroidX.Fragment.App.Fragment;
using Resource = DRADETO.Droid.Resource;
using Android.Net;
using Android.Content;
using Android.App;

namespace DRADETO.Droid.Services;

public class FilePickerService : IFilePickerService
{
	private AppCompatActivity activity;
	private Fragment fragment;

	public void SetController(object controller)
	{
		// A fragment controller is swapped for its host context; any other object leaves both
		// fields null.
		activity = controller as AppCompatActivity;

		fragment = controller as Fragment;
		if (fragment != null)
			activity = fragment.Context as AppCompatActivity;

	}

	private TaskCompletionSource<string> _taskCompletionSource = new TaskCompletionSource<string>();

	public Task<string> PickFileAsync()
	{
		// Each call gets a new completion source, so every pick gets its own task.
		_taskCompletionSource = new TaskCompletionSource<string>();
		var intent = new Intent(Intent.ActionOpenDocument);
		intent.AddCategory(Intent.CategoryOpenable);
		intent.SetType("application/x-pkcs12");


		// Inicia la actividad de selección de archivos usando el activity del fragment.
		activity.StartActivityForResult(Intent.CreateChooser(intent, "Selecciona un archivo"), 1000);

		// Retorna la tarea. El valor finalizará en OnActivityResult.
		return _taskCompletionSource.Task;
	}

	/// <summary>
	/// Only results with request code 1000 complete the task, and results with any other code are
	/// ignored.
	/// </summary>
	[Export("OnActivityResult")]
	public void OnActivityResult(int requestCode, Result resultCode, Intent data)
	{
		if (requestCode == 1000 && resultCode == Result.Ok && data != null)
		{
			Android.Net.Uri? uri = data.Data;
			if (uri != null)
			{
				string filePath = GetPathFromUri(uri);
				_taskCompletionSource.SetResult(filePath);
			}
			else
			{
				_taskCompletionSource.SetResult(null);
			}
		}
		else if (requestCode == 1000)
		{
			_taskCompletionSource.TrySetResult(null);
		}
	}

	private string GetPathFromUri(Android.Net.Uri uri)
	{
		try
		{
			var context = Android.App.Application.Context; // Obtén el contexto de la aplicación
			using var inputStream = context.ContentResolver.OpenInputStream(uri);
			if (inputStream == null)
				return null;

			// Copia el archivo del URI a un archivo temporal en el caché de la aplicación
			string tempPath = Path.Combine(context.CacheDir.AbsolutePath, "tempFile");
			// The same cache file name is reused, so each pick overwrites the copy made before it.
			using (var fileStream = File.Create(tempPath))
			{
				inputStream.CopyTo(fileStream);
			}

			return tempPath;
		}
		catch (Exception ex)
		{
			Console.WriteLine("Error al obtener la ruta desde la URI: " + ex.Message);
			return null;
		}
	}
}
