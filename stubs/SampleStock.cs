// Stand-in for the suite's stock module, which enters the products (mediList) and their batches
// (stockDetails); this program has no form for them. It puts the sample rows of
// sample-stock.sql into the database, for a try of the sale screen.
using System.Data.SQLite;
using System.IO;

namespace ElroTix
{
    static class SampleStock
    {
        public static void load()
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            con.Open();
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(SampleStock).Assembly.Location), "sample-stock.sql"));
            sqlcmnd.ExecuteNonQuery();
            con.Close();
        }
    }
}
