using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The STRING2 data type.
    /// </summary>
    public class CIPString2 : CIPStringBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPString2"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPString2(ICIPBase parent)
            : base(parent)
        {
        }
    }
}
