using System.Collections.Generic;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A CIP file object with its fields.
    /// </summary>
    public class CIPFile : ConfigObject, ICIPFile
    {
        #region Fields

        private readonly List<ICIPField> _fields = new List<ICIPField>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the file is read only.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the minimum data size.
        /// </summary>
        public uint MinDataSize { get; set; }

        /// <summary>
        /// Gets or sets the maximum data size.
        /// </summary>
        public uint MaxDataSize { get; set; }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        public IList<ICIPField> Fields
        {
            get
            {
                return _fields;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a field.
        /// </summary>
        /// <param name="field">
        /// The field.
        /// </param>
        public void AddField(ICIPField field)
        {
            _fields.Add(field);
        }

        #endregion
    }
}
