namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// A CIP file object with its fields.
    /// </summary>
    public interface ICIPFile : IConfigObject
    {
        /// <summary>
        /// Gets or sets a value indicating whether the file is read only.
        /// </summary>
        bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the minimum data size.
        /// </summary>
        uint MinDataSize { get; set; }

        /// <summary>
        /// Gets or sets the maximum data size.
        /// </summary>
        uint MaxDataSize { get; set; }

        /// <summary>
        /// Adds a field.
        /// </summary>
        void AddField(ICIPField field);
    }
}
