/*
 * Creates an isolated database file for one test and points the shared DbProvider at it, then on
 * dispose releases pooled SQLite connections and deletes the folder.
 */
using System;
using System.IO;
using Dalleno.DokuStore.DAL;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// A fresh database file in its own temporary folder, created the way Program does it.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public string Folder { get; private set; }
        public string FileName { get; private set; }

        public TestDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "dokustore-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            FileName = Path.Combine(Folder, "DallenoDoku.s3db");
            DbProvider.Instance.Init(string.Format(@"Data Source={0}", FileName));
            new DatabaseHelper().InitDatabase();
        }

        public void Dispose()
        {
            // Pooled connections can keep the file open; an IOException on delete is ignored and
            // leaves the folder behind.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
