/*
 * Holds a test group's code, class, description and settings, all as strings with no validation.
 */
namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class TestGroup
    {
        public string Code { get; set; }
        public string Class { get; set; }
        public string Description { get; set; }
        public string VoltageOutput { get; set; }
        public string GroupExtensionLeadFlag { get; set; }
    }
}
