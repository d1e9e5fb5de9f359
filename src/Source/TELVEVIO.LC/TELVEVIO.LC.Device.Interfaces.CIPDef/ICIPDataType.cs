using System;

namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// The data type of an attribute or a field, or an element of a composite data type.
    /// </summary>
    public interface ICIPDataType : ICIPElement
    {
        /// <summary>
        /// Gets or sets the CIP name of the type, such as UINT.
        /// </summary>
        string TypeName { get; set; }

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Gets the name qualified by the names of the composite data types that hold it.
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        string Value { get; set; }
    }
}
