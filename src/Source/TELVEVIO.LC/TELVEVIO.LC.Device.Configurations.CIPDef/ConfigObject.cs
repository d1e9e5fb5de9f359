using System.Collections.Generic;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Enums;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The base of the config objects.
    /// </summary>
    public abstract class ConfigObject : IConfigObject
    {
        #region Fields

        private readonly List<ushort> _serviceCodes = new List<ushort>();
        private readonly List<CIPFeatureEnum> _featureCodes = new List<CIPFeatureEnum>();
        private readonly List<ICIPDataType> _dataTypes = new List<ICIPDataType>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the class code.
        /// </summary>
        public ushort ClassCode { get; set; }

        /// <summary>
        /// Gets or sets the instance id.
        /// </summary>
        public ushort InstanceId { get; set; }

        /// <summary>
        /// Gets the supported service codes.
        /// </summary>
        public IList<ushort> ServiceCodes
        {
            get
            {
                return _serviceCodes;
            }
        }

        /// <summary>
        /// Gets the supported feature codes.
        /// </summary>
        public IList<CIPFeatureEnum> FeatureCodes
        {
            get
            {
                return _featureCodes;
            }
        }

        /// <summary>
        /// Gets the registered data types.
        /// </summary>
        public IList<ICIPDataType> DataTypes
        {
            get
            {
                return _dataTypes;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a supported service code.
        /// </summary>
        /// <param name="serviceCode">
        /// The service code.
        /// </param>
        public void AddServiceCode(ushort serviceCode)
        {
            _serviceCodes.Add(serviceCode);
        }

        /// <summary>
        /// Adds a supported feature code.
        /// </summary>
        /// <param name="featureCode">
        /// The feature code.
        /// </param>
        public void AddFeatureCode(CIPFeatureEnum featureCode)
        {
            _featureCodes.Add(featureCode);
        }

        /// <summary>
        /// Registers a data type of the object.
        /// </summary>
        /// <param name="dataType">
        /// The data type.
        /// </param>
        public void AddToCIPDataTypeMap(ICIPDataType dataType)
        {
            _dataTypes.Add(dataType);
        }

        #endregion
    }
}
