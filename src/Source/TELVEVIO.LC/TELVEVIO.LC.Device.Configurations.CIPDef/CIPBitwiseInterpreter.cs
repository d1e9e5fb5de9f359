using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A value read as sections of its bits.
    /// </summary>
    public class CIPBitwiseInterpreter : CIPCompositeDataType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPBitwiseInterpreter"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPBitwiseInterpreter(ICIPBase parent)
            : base(parent, "BITWISE_INTERPRETER")
        {
        }
    }
}
