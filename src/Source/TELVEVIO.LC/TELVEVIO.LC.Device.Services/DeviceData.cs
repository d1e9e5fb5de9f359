using System;

namespace TELVEVIO.LC.Device.Services
{
    /// <summary>
    /// The data of a device of the program.
    /// </summary>
    public class DeviceData
    {
        /// <summary>
        /// Gets or sets the catalog name.
        /// </summary>
        public string CatalogName { get; set; }

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        public ushort ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the firmware revision.
        /// </summary>
        public Version FirmwareRevision { get; set; }
    }
}
