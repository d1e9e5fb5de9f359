using System.Xml.Linq;
using TELVEVIO.LC.Base;

namespace TELVEVIO.LC.Device.Services
{
    /// <summary>
    /// The metadata of the devices, loaded from a metadata xml file: each Device lists its objects
    /// by key and config id, and each ConfigObject holds the definition of a config id.
    /// </summary>
    public class DevicesMetaData
    {
        #region Fields

        private readonly XElement _root;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesMetaData"/> class.
        /// </summary>
        /// <param name="fileName">
        /// The metadata xml file.
        /// </param>
        public DevicesMetaData(string fileName)
        {
            _root = XElement.Load(fileName);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the xml definition of a config object.
        /// </summary>
        /// <param name="configId">
        /// The config id.
        /// </param>
        /// <returns>
        /// The xml text of the definition.
        /// </returns>
        public string GetConfigObjDefinition(string configId)
        {
            foreach (var definition in _root.Elements("ConfigObject"))
            {
                if (definition.Attribute("ConfigId").Value == configId)
                {
                    return definition.ToString();
                }
            }

            throw new LcException(ToString(), string.Format("The config id {0} is not defined.", configId));
        }

        /// <summary>
        /// Gets the config id that a device lists for an object key.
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
        /// The config id.
        /// </returns>
        public string GetConfigId(string catalogName, ushort productCode, string firmware, string objectKey)
        {
            foreach (var device in _root.Elements("Device"))
            {
                ushort code;
                ConvertUtil.StringToNumber(device.Attribute("ProductCode").Value, out code);
                if (device.Attribute("CatalogName").Value != catalogName || code != productCode ||
                    device.Attribute("Firmware").Value != firmware)
                {
                    continue;
                }

                foreach (var objectElement in device.Elements("Object"))
                {
                    if (objectElement.Attribute("Key").Value == objectKey)
                    {
                        return objectElement.Attribute("ConfigId").Value;
                    }
                }
            }

            var msg = string.Format("The device {0} (product code {1}, firmware {2}) lists no object key {3}.",
                catalogName, productCode, firmware, objectKey);
            throw new LcException(ToString(), msg);
        }

        #endregion
    }
}
