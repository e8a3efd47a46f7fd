using Strings;
using System;
using System.Globalization;

namespace PRIBEVIO
{
    /// <summary>
    /// Run info stamps, tolerances and device names shared by the room configs
    /// </summary>
    internal static class ScreenAPI
    {
        /// <summary>
        /// Gets one line with the local date and time, the user and machine names, and text
        /// </summary>
        internal static string BuildRunInfo(string text)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} {1}@{2} {3}", DateTime.Now, Environment.UserName, Environment.MachineName, text);
        }

        /// <summary>
        /// Logs text and gets its run info line
        /// </summary>
        /// <param name="text">Text for the CWLog describing this event</param>
        internal static string FormatRunInfo(string text)
        {
            DeviceAPI.LogAlways(text, false, false, false, StringTable.GetString6());
            return BuildRunInfo(text);
        }

        /// <summary>
        /// Gets whether value is closer to zero than tolerance
        /// </summary>
        internal static bool IsNearZero(double value, double tolerance)
        {
            return Math.Abs(value) < tolerance;
        }

        /// <summary>
        /// Gets the known device name matching name ignoring case, else name unchanged
        /// </summary>
        internal static string NormalizeDeviceName(string name)
        {
            foreach (string deviceName in Enum.GetNames(typeof(DeviceInfo.DeviceTypes)))
                if (string.Equals(deviceName, name, StringComparison.OrdinalIgnoreCase))
                    return deviceName;
            return name;
        }
    }
}
