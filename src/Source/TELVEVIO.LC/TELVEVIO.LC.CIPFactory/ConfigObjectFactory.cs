using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Device.Services;
using System.Xml.Linq;
using CIP = TELVEVIO.LC.CIPFactory.CIPXmlConsts;

namespace TELVEVIO.LC.CIPFactory
{
    /// <summary>
    /// The config object factory.
    /// </summary>
    public static class ConfigObjectFactory
    {
        /// <summary>
        /// Represents the class code of the file.
        /// </summary>
        private const ushort CIPFileClassCode = 0x37;

        #region Fields

        /// <summary>
        /// Created on first use and reused by every later call.
        /// </summary>
        private static CIPObjectCreator _cipObjectCreator;
        private static CIPFileCreator _cipFileCreator;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the object creator.
        /// </summary>
        private static CIPObjectCreator ObjectCreator
        {
            get
            {
                return _cipObjectCreator ?? (_cipObjectCreator = new CIPObjectCreator());
            }
        }

        /// <summary>
        /// Gets the file creator.
        /// </summary>
        private static CIPFileCreator FileCreator
        {
            get
            {
                return _cipFileCreator ?? (_cipFileCreator = new CIPFileCreator());
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the config object based on the given object key.
        /// </summary>
        /// <param name="objectKey">
        /// The object key.
        /// </param>
        /// <returns>
        /// The <see cref="IConfigObject"/>.
        /// </returns>
        public static IConfigObject CreateConfigObject(string objectKey)
        {
            // Get the meta data.
            var devicesMetaData = DeviceServices.DevicesMetaData;
            // DeviceServices.DevicesMetaData stays null until the program sets it, and no
            // definition can be looked up without it.
            if (devicesMetaData == null)
            {
                throw new LcException(typeof(ConfigObjectFactory).ToString(), "Failed to get device meta data.");
            }

            var objDef = devicesMetaData.GetConfigObjDefinition(objectKey);
            // The definition is XML text; XElement.Parse throws on malformed text.
            var xObjElement = XElement.Parse(objDef);
            return CreateConfigObject(xObjElement);
        }

        /// <summary>
        /// Creates the config object based on the given element.
        /// </summary>
        /// <param name="objElement">
        /// The object element.
        /// </param>
        /// <returns>
        /// The <see cref="IConfigObject"/>.
        /// </returns>
        public static IConfigObject CreateConfigObject(XElement objElement)
        {
            if (objElement == null)
            {
                return null;
            }

            // The class code is read from a child element, not an attribute; without it an
            // LcException is thrown.
            var classCode = objElement.Element(CIP.ClassCode);
            if (classCode == null)
            {
                throw new LcException(typeof(ConfigObjectFactory).ToString(), "Cannot find the class code attribute.");
            }

            var value = classCode.Value;
            ushort classCodeValue;
            // Hex and decimal both parse, so "0x37" and "55" give the same value.
            ConvertUtil.StringToNumber(value, out classCodeValue);
            // Only this class code yields a CIPFile; every other code yields a CIPObject.
            if (classCodeValue == CIPFileClassCode)
            {
                return FileCreator.CreateInstance(objElement);
            }

            return ObjectCreator.CreateInstance(objElement);
        }

        /// <summary>
        /// Creates the config object.
        /// </summary>
        /// <param name="deviceId">
        /// The device id.
        /// </param>
        /// <param name="objectKey">
        /// The object key.
        /// </param>
        /// <returns>
        /// The <see cref="IConfigObject"/>.
        /// </returns>
        public static IConfigObject CreateConfigObject(int deviceId, string objectKey)
        {
            // The device must already be registered with DevicesDataMgr under this id.
            var devicesData = DeviceServices.DevicesDataMgr.GetDeviceDataById(deviceId);
            
            // Version.ToString gives "1.2" for new Version(1, 2), the same form the other overload
            // takes as firmware.
            var configId = DeviceServices.DevicesMetaData.GetConfigId(
                devicesData.CatalogName, devicesData.ProductCode, devicesData.FirmwareRevision.ToString(), objectKey);

            // The config id is used as the key for the metadata lookup in the string overload.
            return CreateConfigObject(configId);
        }

        /// <summary>
        /// Creates the config object.
        /// </summary>
        /// <param name="catalogName">
        /// The catalog name.
        /// </param>
        /// <param name="productCode">
        /// The product code.
        /// </param>
        /// <param name="firmware">
        /// The firmware.
        /// </param>
        /// <param name="objectKey">
        /// The object key.
        /// </param>
        /// <returns>
        /// The <see cref="IConfigObject"/>.
        /// </returns>
        public static IConfigObject CreateConfigObject(string catalogName, ushort productCode, string firmware, string objectKey)
        {
            var configId = DeviceServices.DevicesMetaData.GetConfigId(catalogName, productCode, firmware, objectKey);
            return CreateConfigObject(configId);
        }
        #endregion
    }
}
