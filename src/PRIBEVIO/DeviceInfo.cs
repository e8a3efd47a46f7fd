namespace PRIBEVIO
{
    /// <summary>
    /// Describes the known launch monitors
    /// </summary>
    public static class DeviceInfo
    {
        /// <summary>
        /// The known launch monitor types; DeviceRoomConfig uses (DeviceTypes)255 for "no type yet"
        /// </summary>
        public enum DeviceTypes { GC2, GCQuad, GCHawk, GC3, Falcon, QuadMAX, LPi }
    }
}
