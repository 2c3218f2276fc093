using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltaRen_AllinOne;

namespace ElroTix
{
    static class Program
    {
        /// <summary>
        /// Opens the database, creating it when it is missing, and shows the main window. With
        /// --sample-stock, the sample products and batches of stubs/ are put in first.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            openDatabase();
            if (args.Contains("--sample-stock"))
            {
                SampleStock.load();
            }
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Creates CPMSR.sl3 in the database folder from schema.sql when it is not there, then reads
        /// the generalSettings row into globalVar.
        /// </summary>
        public static void openDatabase()
        {
            if (!File.Exists(DatabaseInformation.getDatabasePath() + @"\CPMSR.sl3"))
            {
                runSqlFile("schema.sql");
            }
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            con.Open();
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = "select * from generalSettings";
            SQLiteDataReader sqldr = sqlcmnd.ExecuteReader();
            while (sqldr.Read())
            {
                globalVar.curName = sqldr["curName"].ToString();
                globalVar.shopName = sqldr["shopName"].ToString();
                globalVar.shopAddress = sqldr["shopAddress"].ToString();
                globalVar.shopContact = sqldr["shopContact"].ToString();
                globalVar.printerName = sqldr["printerName"].ToString();
                globalVar.paperName = sqldr["paperName"].ToString();
                globalVar.backupPath = sqldr["backupPath"].ToString();
                globalVar.backupHour = Convert.ToInt32(sqldr["backupHour"].ToString());
            }
            sqldr.Close();
            con.Close();
        }

        /// <summary>
        /// Runs the SQL of a file that ships beside the program against the database.
        /// </summary>
        public static void runSqlFile(string fileName)
        {
            SQLiteConnection con = ConnectionClass.sqliteConnection();
            con.Open();
            SQLiteCommand sqlcmnd = con.CreateCommand();
            sqlcmnd.CommandText = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), fileName));
            sqlcmnd.ExecuteNonQuery();
            con.Close();
        }
    }
}
