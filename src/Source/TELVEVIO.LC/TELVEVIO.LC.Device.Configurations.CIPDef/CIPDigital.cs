using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A digital data type with its range.
    /// </summary>
    public class CIPDigital<T> : CIPDataType where T : struct
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPDigital{T}"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPDigital(ICIPBase parent)
            : base(parent)
        {
            ValueType = typeof(T);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        public T Min { get; set; }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        public T Max { get; set; }

        #endregion
    }
}
