namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// One stored program setting as key and text value.
    /// </summary>
    public class AppSetting
    {
        public int Id { get; set; }
        public string SettingKey { get; set; }
        public string SettingValue { get; set; }
    }
}
