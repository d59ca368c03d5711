using System.Collections.Generic;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.Services
{
    /// <summary>
    /// Holds the program settings (AppSettingKeys) in memory; they are loaded from and saved to the
    /// database through SettingsDAL.
    /// </summary>
    internal class AppSettingsManager
    {
        private static readonly AppSettingsManager _instance = new AppSettingsManager();
        private Dictionary<string, AppSetting> _settings = new Dictionary<string, AppSetting>();

        private AppSettingsManager()
        {
        }

        public static AppSettingsManager Instance
        {
            get { return _instance; }
        }

        public void LoadSettings()
        {
            _settings.Clear();
            foreach (AppSetting setting in SettingsDAL.LoadSettings())
            {
                _settings[setting.SettingKey] = setting;
            }
        }

        public void SaveSettings()
        {
            SettingsDAL.Save(new List<AppSetting>(_settings.Values));
        }

        public void SaveSetting(string key)
        {
            AppSetting setting;
            if (_settings.TryGetValue(key, out setting))
            {
                SettingsDAL.Save(setting);
            }
        }

        /// <summary>
        /// Gives the stored value, or defaultValue when the key is unknown or not a number.
        /// </summary>
        public int GetIntValue(string key, int defaultValue)
        {
            AppSetting setting;
            int value;
            if (_settings.TryGetValue(key, out setting) && int.TryParse(setting.SettingValue, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public void SetValue(string key, int value)
        {
            AppSetting setting;
            if (!_settings.TryGetValue(key, out setting))
            {
                setting = new AppSetting();
                setting.SettingKey = key;
                _settings.Add(key, setting);
            }
            setting.SettingValue = value.ToString();
        }
    }
}
