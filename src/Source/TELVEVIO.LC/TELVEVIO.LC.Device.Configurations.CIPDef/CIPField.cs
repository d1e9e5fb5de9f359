using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A field of a CIP file.
    /// </summary>
    public class CIPField : CIPIdentifiableElement, ICIPField
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPField"/> class.
        /// </summary>
        /// <param name="parent">
        /// The config object.
        /// </param>
        public CIPField(IConfigObject parent)
            : base(parent)
        {
        }
    }
}
