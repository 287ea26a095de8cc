/*
 * Reports push-notification status through a bool callback, opens app settings, and returns the
 * device language and database path.
 */
namespace DRADETO.Domain.Services
{
    public interface IDeviceSettingsService
    {
        void PushNotificationsEnable(Action<bool> handle);
        void OpenAppSettings();
        string GetDeviceLanguage();
        string GetDbPath();
    }
}
