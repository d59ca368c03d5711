using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI.GlobalDefinitions;

namespace Dalleno.DokuStore.GUI.Services
{
    /// <summary>
    /// Copies the database file into a folder the user chose.
    /// </summary>
    internal class DataBackupService
    {
        /// <summary>
        /// Copies the file the database provider works on (Program.InitDatabaseProvider sets it).
        /// Throws when the copy fails; the caller shows the error message.
        /// </summary>
        internal static void CreateBackup(string folder)
        {
            string dbName;
            using (IDbConnection connection = DbProvider.Instance.GetConnection())
            {
                dbName = new SQLiteConnectionStringBuilder(connection.ConnectionString).DataSource;
            }
            string target = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_") + WorkingDirectories.DATABASE_NAME);
            File.Copy(dbName, target, false);
        }
    }
}
