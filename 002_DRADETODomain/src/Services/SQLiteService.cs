/*
 * Opens a new sqlite-net connection on each GetConnection call, at the path the device settings
 * service supplies.
 */
using DRADETO.Domain.Services;
using ServiceLocator;
using SQLite;

namespace DRADETO.Domain.Services
{
    public class SQLiteService : ISQLite
    {
        private string GetPath()
        {
            return Locator.Current.GetService<IDeviceSettingsService>().GetDbPath();
        }

        public SQLiteConnection GetConnection()
        {
            // The true argument stores DateTime values as ticks.
            return new SQLiteConnection(GetPath(), true);
        }
    }
}
