/*
 * Holds two report file names, one single and one list.
 */
namespace Dalleno.DokuStore.Model
{
    public class DeviceSettings
    {
        public string SingleReportFileName { get; set; }

        public string ListReportFileName { get; set; }
    }
}
