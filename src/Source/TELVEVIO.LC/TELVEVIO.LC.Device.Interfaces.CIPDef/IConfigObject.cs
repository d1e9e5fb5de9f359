using TELVEVIO.LC.Enums;

namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// A config object of a device.
    /// </summary>
    public interface IConfigObject : ICIPBase
    {
        /// <summary>
        /// Gets or sets the class code.
        /// </summary>
        ushort ClassCode { get; set; }

        /// <summary>
        /// Gets or sets the instance id.
        /// </summary>
        ushort InstanceId { get; set; }

        /// <summary>
        /// Adds a supported service code.
        /// </summary>
        void AddServiceCode(ushort serviceCode);

        /// <summary>
        /// Adds a supported feature code.
        /// </summary>
        void AddFeatureCode(CIPFeatureEnum featureCode);

        /// <summary>
        /// Registers a data type of the object.
        /// </summary>
        void AddToCIPDataTypeMap(ICIPDataType dataType);
    }
}
