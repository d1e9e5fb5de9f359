using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The base of the elements of a config object.
    /// </summary>
    public abstract class CIPElement : ICIPElement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPElement"/> class.
        /// </summary>
        /// <param name="parent">
        /// The config object or the element that holds this one.
        /// </param>
        protected CIPElement(ICIPBase parent)
        {
            Parent = parent;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the element is read only.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the data type.
        /// </summary>
        public ICIPDataType DataType { get; set; }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        public ICIPBase Parent { get; private set; }

        #endregion
    }
}
