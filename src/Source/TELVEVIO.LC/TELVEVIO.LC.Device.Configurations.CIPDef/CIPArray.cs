using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// An array of a fixed count of elements.
    /// </summary>
    public class CIPArray : CIPCompositeDataType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPArray"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPArray(ICIPBase parent)
            : base(parent, "ARRAY")
        {
        }
    }
}
