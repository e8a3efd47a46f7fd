using System.Diagnostics;

namespace PRIBEVIO
{
    /// <summary>
    /// Writes the library's log
    /// </summary>
    internal static class DeviceAPI
    {
        /// <summary>
        /// Writes text to the log, always, through System.Diagnostics.Trace, so the host picks where it goes
        /// </summary>
        /// <param name="text">Text for the log</param>
        /// <param name="flag1">Passed as false by every caller; adds no behaviour</param>
        /// <param name="flag2">Passed as false by every caller; adds no behaviour</param>
        /// <param name="flag3">Passed as false by every caller; adds no behaviour</param>
        /// <param name="source">The log's source, written as the Trace category</param>
        internal static void LogAlways(string text, bool flag1, bool flag2, bool flag3, string source)
        {
            Trace.WriteLine(text, source);
        }
    }
}
