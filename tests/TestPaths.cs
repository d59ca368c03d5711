using System;
using System.IO;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// Finds shipped files by walking up from the test assembly's folder to the repository root.
    /// </summary>
    internal static class TestPaths
    {
        public static string FindInRepository(string relativePath)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                string candidate = Path.Combine(dir.FullName, relativePath);
                if (File.Exists(candidate))
                {
                    return candidate;
                }
                dir = dir.Parent;
            }
            return null;
        }

        /// <summary>
        /// Writes text to a new temporary file and returns its name.
        /// </summary>
        public static string WriteTempFile(string extension, string text)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "dokustore-" + Guid.NewGuid().ToString("N") + extension);
            File.WriteAllText(fileName, text);
            return fileName;
        }
    }
}
