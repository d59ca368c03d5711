using System;
using System.IO;
using Dalleno.DokuStore.GUI.GlobalDefinitions;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.Services
{
    /// <summary>
    /// Keeps copies of the read device data in the program's data folders below the shared
    /// documents folder.
    /// </summary>
    internal class FileService
    {
        /// <summary>
        /// The folder below Dalleno\dokuSTORE in the shared documents folder, where the report files
        /// lie too; it is created when missing.
        /// </summary>
        internal static string GetDataPath(string folderName)
        {
            string basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            string path = Path.Combine(Path.Combine(basePath, WorkingDirectories.BASE_DATA_PATH), folderName);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Copies the read device file into Data-PAT or Data-MFT, prefixed with the time of the copy.
        /// </summary>
        internal static void BackupDeviceDataFile(string fileName, ETestingDeviceModel deviceModel)
        {
            string folder = deviceModel == ETestingDeviceModel.PAT400 ? WorkingDirectories.PAT_DEVICEDATA_PATH : WorkingDirectories.MFT_DEVICEDATA_PATH;
            string target = Path.Combine(GetDataPath(folder), DateTime.Now.ToString("yyyyMMdd_HHmmss_") + Path.GetFileName(fileName));
            File.Copy(fileName, target, true);
        }

        /// <summary>
        /// Saves the raw serial download, already in .asc layout, into Data-MFT.
        /// </summary>
        internal static void SaveMFTSerialDataToFile(MemoryStream memoryStream)
        {
            string target = Path.Combine(GetDataPath(WorkingDirectories.MFT_DEVICEDATA_PATH), DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_MFT1835.asc");
            File.WriteAllBytes(target, memoryStream.ToArray());
        }
    }
}
