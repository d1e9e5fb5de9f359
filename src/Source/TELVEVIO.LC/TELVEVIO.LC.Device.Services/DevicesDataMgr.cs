using System.Collections.Generic;

namespace TELVEVIO.LC.Device.Services
{
    /// <summary>
    /// Holds the program's devices by their ids.
    /// </summary>
    public class DevicesDataMgr
    {
        #region Fields

        private readonly Dictionary<int, DeviceData> _devices = new Dictionary<int, DeviceData>();

        #endregion

        #region Methods

        /// <summary>
        /// Adds a device.
        /// </summary>
        /// <param name="deviceId">
        /// The device id.
        /// </param>
        /// <param name="deviceData">
        /// The device data.
        /// </param>
        public void AddDeviceData(int deviceId, DeviceData deviceData)
        {
            _devices.Add(deviceId, deviceData);
        }

        /// <summary>
        /// Gets the device of the given id.
        /// </summary>
        /// <param name="deviceId">
        /// The device id.
        /// </param>
        /// <returns>
        /// The <see cref="DeviceData"/>.
        /// </returns>
        public DeviceData GetDeviceDataById(int deviceId)
        {
            return _devices[deviceId];
        }

        #endregion
    }
}
