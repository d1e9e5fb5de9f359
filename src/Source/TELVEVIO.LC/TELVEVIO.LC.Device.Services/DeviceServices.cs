namespace TELVEVIO.LC.Device.Services
{
    /// <summary>
    /// The device services that the program sets up at its start.
    /// </summary>
    public static class DeviceServices
    {
        /// <summary>
        /// Gets or sets the metadata of the devices; null until the program sets it.
        /// </summary>
        public static DevicesMetaData DevicesMetaData { get; set; }

        /// <summary>
        /// Gets or sets the program's devices; null until the program sets it.
        /// </summary>
        public static DevicesDataMgr DevicesDataMgr { get; set; }
    }
}
