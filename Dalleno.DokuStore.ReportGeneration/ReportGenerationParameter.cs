using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.ReportGeneration
{
    /// <summary>
    /// Parameter für den Aufruf des Report Generators
    /// </summary>
    public class ReportGenerationParameter
    {
        /// <summary>
        /// Gets or sets the report file.
        /// </summary>
        /// <value>The report file.</value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is report data file.
        /// </summary>
        /// <value><c>true</c> if this instance is report data file; otherwise, <c>false</c>.</value>
        public bool FileIsReportDataFile { get; set; }

        /// <summary>
        /// Gets or sets the device model.
        /// </summary>
        /// <value>The device model.</value>
        public  ETestingDeviceModel DeviceModel { get; set; }
    }
}
