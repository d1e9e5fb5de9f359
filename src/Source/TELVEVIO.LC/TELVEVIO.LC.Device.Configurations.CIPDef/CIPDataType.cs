using System;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The base of the data types.
    /// </summary>
    public abstract class CIPDataType : CIPElement, ICIPDataType
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPDataType"/> class.
        /// </summary>
        /// <param name="parent">
        /// The attribute, field or composite data type that holds this one.
        /// </param>
        protected CIPDataType(ICIPBase parent)
            : base(parent)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the CIP name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the type of the value.
        /// </summary>
        public Type ValueType { get; set; }

        /// <summary>
        /// Gets the name qualified by the names of the composite data types that hold it.
        /// </summary>
        public string FullName
        {
            get
            {
                var parent = Parent as ICIPDataType;
                return parent == null ? Name : string.Format("{0}.{1}", parent.FullName, Name);
            }
        }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        #endregion
    }
}
