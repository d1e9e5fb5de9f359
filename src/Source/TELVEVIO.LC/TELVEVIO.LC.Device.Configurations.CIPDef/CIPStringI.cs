using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The STRINGI data type.
    /// </summary>
    public class CIPStringI : CIPStringBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPStringI"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPStringI(ICIPBase parent)
            : base(parent)
        {
        }
    }
}
