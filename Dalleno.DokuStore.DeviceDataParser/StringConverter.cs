using System.Globalization;

namespace Dalleno.DokuStore.DeviceDataParser
{
    public class StringConverter
    {
        public static int GetInt32(string stringValue)
        {
            // Null, empty and unparsable input all give 0, so a real 0 cannot be told apart from
            // bad input.
            if (string.IsNullOrEmpty(stringValue))
            {
                return 0;
            }
            int result = 0;
            int.TryParse(stringValue, out result);
            return result;
        }

        public static double GetDouble(string stringValue)
        {
            if (string.IsNullOrEmpty(stringValue))
            {
                return 0.0;
            }

            double result = 0.0;
            // The tester writes a dot as the decimal separator, so "1.5" is read the same on a
            // machine that uses a comma.
            double.TryParse(stringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result);
            return result;
        }
    }
}
