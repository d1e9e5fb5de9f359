using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// An element of a config object with an id: an attribute or a field.
    /// </summary>
    public abstract class CIPIdentifiableElement : CIPElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPIdentifiableElement"/> class.
        /// </summary>
        /// <param name="parent">
        /// The config object.
        /// </param>
        protected CIPIdentifiableElement(IConfigObject parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int Id { get; set; }
    }
}
