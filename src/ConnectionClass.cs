/*
 * Hands out a new SQLite connection, built from the shared connection string, on each call.
 */
using System.Data.SQLite;

namespace ElroTix
{
    class ConnectionClass
    {
        public static SQLiteConnection sqliteConnection()
        {
            return new SQLiteConnection(BeltaRen_AllinOne.DatabaseInformation.getConnectionString(), true);
        }

    }
}
