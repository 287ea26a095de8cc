/*
 * Reports the app version as an int and a name string, and the platform as iOS or Android.
 */
namespace DRADETO.Domain.Services
{
    public interface IVersionService
    {
        int GetVersion();
        string GetVersionName();
        VersionType GetVersionType();
    }

    public enum VersionType
    {
        iOS,
        Android
    }
}
