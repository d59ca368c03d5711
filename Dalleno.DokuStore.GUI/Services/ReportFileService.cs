/*
 * Reads report XML files from disk. A cheap text scan first picks the device model from the first
 * line that names a report root, and the caller then uses the matching loader to deserialize the
 * whole file into the PAT400 or MFT report type. Each method opens its own UTF-8 reader and closes
 * it before returning, so calls share no state.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportModel.MFT;
using Dalleno.DokuStore.ReportModel.PAT400;

namespace Dalleno.DokuStore.GUI.Services
{
    internal class ReportFileService
    {
        /// <summary>
        /// Scans the file line by line and stops at the first line naming a known report root, so a
        /// large file is read only as far as needed. Returns None when neither marker appears
        /// before the end of the file.
        /// </summary>
        internal static ETestingDeviceModel GetFileDeviceModel(string reportFile)
        {
            var sr = new StreamReader(reportFile, Encoding.UTF8);
            bool lastLine = false;
            ETestingDeviceModel deviceModel = ETestingDeviceModel.None;
            do
            {
                var line = sr.ReadLine();
                if(line == null)
                {
                    lastLine = true;
                }
                else if(line.Contains("PAT400Report"))
                {
                    // PAT400Report is tested first, so a line that contains both markers counts as
                    // PAT400. A marker matches as a substring anywhere in the line.
                    deviceModel = ETestingDeviceModel.PAT400;
                }
                else if (line.Contains("MFTReport"))
                {
                    deviceModel = ETestingDeviceModel.MFT1835;
                }
            } while (!lastLine && deviceModel == ETestingDeviceModel.None);

            sr.Close();
            sr.Dispose();

            return deviceModel;
        }

        internal static PAT400Report LoadPAT400ReportData(string reportFile)
        {
            var serializer = new XmlSerializer(typeof(PAT400Report));
            var sr = new StreamReader(reportFile, Encoding.UTF8);
            try
            {
                // Deserialize throws InvalidOperationException for XML that does not fit the type,
                // and the finally block still closes the reader. The 'as' cast turns a result of
                // another type into null.
                return serializer.Deserialize(sr) as PAT400Report;
            }
            finally
            {
                sr.Close();
                sr.Dispose();
            }
        }

        internal static MFTReport LoadMFTReportData(string reportFile)
        {
            var serializer = new XmlSerializer(typeof(MFTReport));
            var sr = new StreamReader(reportFile, Encoding.UTF8);
            try
            {
                return serializer.Deserialize(sr) as MFTReport;
            }
            finally
            {
                sr.Close();
                sr.Dispose();
            }
        }
    }
}
