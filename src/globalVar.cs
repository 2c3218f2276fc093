namespace ElroTix
{
    /// <summary>
    /// Values of the generalSettings row, read at start. General Setting and Database Setting
    /// change them as they save, so the running program uses the new values at once.
    /// </summary>
    public static class globalVar
    {
        public static string curName = "";
        public static string shopName = "";
        public static string shopAddress = "";
        public static string shopContact = "";
        public static string printerName = "";
        public static string paperName = "";
        public static string backupPath = "";
        public static int backupHour = 0;
    }
}
