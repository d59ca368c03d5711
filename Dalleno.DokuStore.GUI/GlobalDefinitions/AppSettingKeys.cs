/*
 * Gathers the string keys for application settings as constants, one per setting, for this
 * assembly.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    class AppSettingKeys
    {
        public const string SELECTED_TESTDEVICE_TYPE = "SelectedTestDeviceType";
        public const string MFT_DEFAULT_INTERVAL = "MFTDefaultInterval";
        public const string DEFAULT_REPORT_COUNTRY = "DefaultReportCountry";
    }
}
