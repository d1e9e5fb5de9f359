using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The STRING data type.
    /// </summary>
    public class CIPString : CIPStringBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPString"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPString(ICIPBase parent)
            : base(parent)
        {
        }
    }
}
