using System;
using System.IO;
using Dalleno.DokuStore.GUI.GlobalDefinitions;

namespace Dalleno.DokuStore.GUI.Services
{
    /// <summary>
    /// Copies the database file into a folder the user chose.
    /// </summary>
    internal class DataBackupService
    {
        /// <summary>
        /// Throws when the copy fails; the caller shows the error message.
        /// </summary>
        internal static string CreateBackup(string folder)
        {
            string basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string dbName = Path.Combine(Path.Combine(basePath, WorkingDirectories.BASE_DATA_PATH), WorkingDirectories.DATABASE_NAME);
            string target = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_") + WorkingDirectories.DATABASE_NAME);
            File.Copy(dbName, target, false);
            return target;
        }
    }
}
