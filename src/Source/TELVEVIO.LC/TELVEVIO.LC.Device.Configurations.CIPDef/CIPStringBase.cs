using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The base of the string data types.
    /// </summary>
    public abstract class CIPStringBase : CIPDataType
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPStringBase"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        protected CIPStringBase(ICIPBase parent)
            : base(parent)
        {
            ValueType = typeof(string);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the minimum length.
        /// </summary>
        public uint MinLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum length.
        /// </summary>
        public uint MaxLength { get; set; }

        #endregion
    }
}
