/*
 * The app's settings, kept in the app's shared preferences. A value is stored as its JSON text,
 * so any type reads back as the type it was saved as.
 */
using Android.App;
using Android.Content;
using Domain.Services;
using Newtonsoft.Json;

namespace Droid.Services
{
    public class SettingsService : ISettingsService
    {
        const string PREFERENCES_NAME = "DRADETO.Settings";

        ISharedPreferences Preferences => Application.Context.GetSharedPreferences(PREFERENCES_NAME, FileCreationMode.Private);

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            var json = Preferences.GetString(key, null);
            if (json == null)
                return defaultValue;
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return defaultValue;
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            var editor = Preferences.Edit();
            editor.PutString(key, JsonConvert.SerializeObject(value));
            return editor.Commit();
        }
    }
}
