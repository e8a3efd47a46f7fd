namespace PRIBEVIO
{
    /// <summary>
    /// A connected device
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Gets and Sets the ConnectionType of this device
        /// </summary>
        public ConnectionType ConnectionType { get; set; }
    }
}
