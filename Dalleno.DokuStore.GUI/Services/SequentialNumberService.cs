/*
 * Hands out increasing protocol numbers kept in the application settings: each call reads the
 * value (0 if absent), stores and saves that value plus one, and returns it.
 */
namespace Dalleno.DokuStore.GUI.Services
{
    internal class SequentialNumberService
    {
        public static int GetNextMFTProtocolCounter()
        {
            return GetNextNumber("MFTProtocolCounter");
        }

        private static int GetNextNumber(string key)
        {
            var actualValue = AppSettingsManager.Instance.GetIntValue(key, 0);
            var nextValue = actualValue + 1;
            AppSettingsManager.Instance.SetValue(key, nextValue);
            AppSettingsManager.Instance.SaveSetting(key);
            return nextValue;
        }
    }
}
