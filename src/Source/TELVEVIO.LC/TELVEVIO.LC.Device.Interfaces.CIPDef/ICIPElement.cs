namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// An element of a config object: an attribute, a field or a data type.
    /// </summary>
    public interface ICIPElement : ICIPBase
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the element is read only.
        /// </summary>
        bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the data type.
        /// </summary>
        ICIPDataType DataType { get; set; }

        /// <summary>
        /// Gets the parent: the config object or the element that holds this one.
        /// </summary>
        ICIPBase Parent { get; }
    }
}
