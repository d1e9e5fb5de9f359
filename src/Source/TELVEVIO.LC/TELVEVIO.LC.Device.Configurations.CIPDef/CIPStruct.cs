using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A structure of items.
    /// </summary>
    public class CIPStruct : CIPCompositeDataType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPStruct"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPStruct(ICIPBase parent)
            : base(parent, "STRUCT")
        {
        }
    }
}
