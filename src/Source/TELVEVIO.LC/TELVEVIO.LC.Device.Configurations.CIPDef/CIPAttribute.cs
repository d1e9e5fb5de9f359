using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// An attribute of a CIP object.
    /// </summary>
    public class CIPAttribute : CIPIdentifiableElement, ICIPAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPAttribute"/> class.
        /// </summary>
        /// <param name="parent">
        /// The config object.
        /// </param>
        public CIPAttribute(IConfigObject parent)
            : base(parent)
        {
        }
    }
}
