using System;
using System.IO;
using System.Windows.Forms;

namespace BeltaRen_AllinOne
{
    /// <summary>
    /// Where the database is: its folder, the LAN host ("Blank" when there is none) and the
    /// connection string. The three are kept for the user across restarts, one a line, in a file
    /// under the user's application data folder. Until they are set, the database is CPMSR.sl3 in
    /// the program's own folder.
    /// </summary>
    public static class DatabaseInformation
    {
        static string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, "database.settings");

        public static string getDatabasePath()
        {
            return read(0, Application.StartupPath);
        }

        public static string gethostAddress()
        {
            return read(1, "Blank");
        }

        public static string getConnectionString()
        {
            return read(2, "Data Source=" + getDatabasePath() + @"\CPMSR.sl3;Version=3;Password=YOUR_DB_PASSWORD;");
        }

        public static void setDatabasePath(string path)
        {
            write(0, path);
        }

        /// <summary>
        /// An empty host means a local database and is kept as "Blank".
        /// </summary>
        public static void setHostAddress(string host)
        {
            write(1, host == "" ? "Blank" : host);
        }

        public static void setConnectionString(string connectionString)
        {
            write(2, connectionString);
        }

        static string read(int line, string defaultValue)
        {
            string[] lines = File.Exists(settingsFile) ? File.ReadAllLines(settingsFile) : new string[0];
            return lines.Length > line ? lines[line] : defaultValue;
        }

        static void write(int line, string value)
        {
            string[] lines = { getDatabasePath(), gethostAddress(), getConnectionString() };
            lines[line] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            File.WriteAllLines(settingsFile, lines);
        }
    }
}
