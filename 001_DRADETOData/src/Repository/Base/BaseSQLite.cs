/*
 * Base of the SQLite repositories: each instance takes its connection from the ISQLite service in
 * the locator when it is constructed.
 */
using DRADETO.Domain.Services;
using ServiceLocator;
using SQLite;

namespace DRADETO.Data.Repository.Base
{
    public class BaseSQLite
    {
        protected SQLiteConnection db;

        public BaseSQLite()
        {
            db = Locator.Current.GetService<ISQLite>().GetConnection();
        }
    }
}
