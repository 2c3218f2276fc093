// Stand-in for the suite's stock module, which enters the products (mediList) and their batches
// (stockDetails); this program has no form for them. It puts the sample rows of
// sample-stock.sql into the database, for a try of the sale screen.
namespace ElroTix
{
    static class SampleStock
    {
        public static void load()
        {
            Program.runSqlFile("sample-stock.sql");
        }
    }
}
