/*
 * Holds the fixed texts of the room configs: log and error messages, device names and multi-line
 * report templates, each returned by its own parameterless getter. GetString6 is used by
 * ScreenAPI.FormatRunInfo as the source that DeviceAPI.LogAlways writes as the Trace category.
 * Texts with {n} placeholders need string.Format with at least highest index plus one arguments,
 * or formatting throws a FormatException.
 */
namespace Strings
{
    /// <summary>
    /// The texts of the room configs' logs, run info and reports
    /// </summary>
    internal static class StringTable
    {
        internal static string GetString1() { return "Right hand room offset changed."; }
        internal static string GetString2() { return "Left hand room offset changed."; }
        internal static string GetString3() { return "Right device hit zone offset changed."; }
        internal static string GetString4() { return "Left device hit zone offset changed."; }
        /// <summary>
        /// Every log line written through FormatRunInfo carries this text as its Trace category.
        /// </summary>
        internal static string GetString6() { return "RoomConfig"; }
        internal static string GetString10() { return ". New room name "; }
        /// <summary>
        /// Device name texts; ScreenAPI.NormalizeDeviceName matches names against the
        /// DeviceInfo.DeviceTypes enum names, not against these strings.
        /// </summary>
        internal static string GetString21() { return "GC2"; }
        internal static string GetString23() { return "GCQuad"; }
        internal static string GetString24() { return "GCHawk"; }
        internal static string GetString25() { return "GC3"; }
        internal static string GetString26() { return "Falcon"; }
        internal static string GetString27() { return "QuadMAX"; }
        internal static string GetString28() { return "LPi"; }
        internal static string GetString34() { return "Azimuth adjust changed."; }
        /// <summary>
        /// Verbatim template that starts with a line break; {1} and {2} are width and height in
        /// metres, {3} and {4} in feet, {5} and {6} in inches, so 15 arguments are needed in that
        /// interleaved order, and it has no QuadMAX or LPi slot.
        /// </summary>
        internal static string GetString39() {
            return @"
	Message Transfer Latency: {0} ms

	Screen Width:	{1} m	{3} ft	{5} in
	Screen Height:	{2} m	{4} ft	{6} in

	Golfer Eye Height: {7} m	{8} ft	{9} in

	GC2 Config:	{10}

	GCQ Config:	{11}

	GCH Config: {12}

	GC3 Config: {13}

	Falcon Config: {14}
";
        }
        internal static string GetString40() { return "Default Room"; }
        internal static string GetString41() { return "Internal default room configuration"; }
        internal static string GetString42() { return "Room config created."; }
        internal static string GetString43() { return "Adding the default device room configs."; }
        internal static string GetString44() { return "Default device room configs added."; }
        /// <summary>
        /// Needs three arguments: {0} the suppress-updates flag, {1} the original name and {2} the
        /// new name.
        /// </summary>
        internal static string GetString45() { return "Error: Cannot change RoomName for existing room config object! Suppress updates {0}. Original name {1}. New name {2}. Make a new RoomConfig Object before changing the Name."; }
        /// <summary>
        /// Ends mid-sentence; GetString10 fits after the original name to introduce the new one.
        /// </summary>
        internal static string GetString46() { return "New room name set. Original room name "; }
        /// <summary>
        /// GetString47, 48 and 49 wrap a description pair in quotes: with A and B between them the
        /// text reads New room description set. Original description "A". New description "B".
        /// </summary>
        internal static string GetString47() { return "New room description set. Original description \""; }
        internal static string GetString48() { return "\". New description \""; }
        internal static string GetString49() { return "\"."; }
        internal static string GetString50() { return "Message transfer latency changed."; }
        internal static string GetString51() { return "Error: Invalid connection type index {0}. The message transfer latency of index 0 is used."; }
        /// <summary>
        /// {0} and {1} both take the index and {2} the milliseconds.
        /// </summary>
        internal static string GetString52() { return "Error: Invalid connection type index {0}. MessageTransferLatency[{1}] is not set to {2} ms."; }
        internal static string GetString53() { return "Message transfer latency changed for {0}. Original {1} ms new {2} ms"; }
        internal static string GetString54() { return "Screen width changed. Original {0} m new {1} m"; }
        internal static string GetString55() { return "Screen height changed. Original {0} m new {1} m"; }
        internal static string GetString56() { return "Golfer eye height changed. Original {0} m new {1} m"; }
        internal static string GetString57() { return "Updating the existing device room config "; }
        internal static string GetString58() { return "."; }
        internal static string GetString59() { return "Adding the new device room config "; }
        internal static string GetString60() { return "."; }
        internal static string GetString61() { return "Error: Cannot remove a null device room config."; }
        internal static string GetString62() { return "Error: Cannot remove a device room config with a null name."; }
        /// <summary>
        /// With a name between them, GetString63 and 64 read Device room config LPi removed., while
        /// GetString66 ends the not-found form.
        /// </summary>
        internal static string GetString63() { return "Device room config "; }
        internal static string GetString64() { return " removed."; }
        internal static string GetString65() { return ""; }
        internal static string GetString66() { return " not found. Nothing removed."; }
        internal static string GetString67() { return "Creating the default room dictionary."; }
        internal static string GetString68() { return "Default room {0}:{1}"; }
        internal static string GetString69() { return "Default room dictionary created."; }
        internal static string GetString70() { return "Creating the internal default room config."; }
        internal static string GetString71() { return "Internal default room config created."; }
        internal static string GetString72() { return "Room config copied."; }
        internal static string GetString73() { return "Copying room config "; }
        internal static string GetString74() {
            return @"
	Message Transfer Latency:";
        }
        /// <summary>
        /// One row per entry: a line break, two tabs, then {0} and {1} followed by ms.
        /// </summary>
        internal static string GetString75() {
            return @"
		{0}:	{1} ms";
        }
        /// <summary>
        /// Needs 21 arguments; {4} stands alone on its line so it takes a whole multi-line block,
        /// and unlike GetString39 it adds QuadMAX and LPi slots {19} and {20}.
        /// </summary>
        internal static string GetString76() {
            return @"
	Room Name:	        {0}
	Room Description:	{1}
	Room Created:	        {2}
	Room Updated:	        {3}
{4}

	Screen Width:	{5} m	{7} ft	{9} in
	Screen Height:	{6} m	{8} ft	{10} in

	Golfer Eye Height: {11} m	{12} ft	{13} in

	GC2 Config:	{14}

	GCQuad Config:	{15}

	GCHawk Config:	{16}

	GC3 Config:	{17}

	Falcon Config:	{18}

	QuadMAX Config:	{19}

	LPi Config:	{20}
";
        }
        internal static string GetString77() { return "Room Config Dictionary: {0} rooms"; }
        /// <summary>
        /// {2} follows the colon directly, so a value beginning with a line break, such as the
        /// GetString76 report, drops onto the following lines.
        /// </summary>
        internal static string GetString78() {
            return @"
	Room {0} (key {1}):{2}";
        }
    }
}
