namespace PRIBEVIO
{
    /// <summary>
    /// The connection types of the devices, the indices of RoomConfig.MessageTransferLatency
    /// </summary>
    public enum ConnectionType : byte { GC2, GCQuad, GCHawk, GC3, Falcon }
}
