/*
 * Supplies a sqlite-net SQLiteConnection through GetConnection.
 */
using SQLite;

namespace DRADETO.Domain.Services
{
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }
}
