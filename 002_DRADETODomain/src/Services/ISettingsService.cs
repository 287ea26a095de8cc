/*
 * Typed key-value settings: reads a value with a fallback default, and writes a value, returning a
 * bool.
 */
namespace Domain.Services
{
    public interface ISettingsService
    {
        T GetValueOrDefault<T>(string key, T defaultValue);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}
