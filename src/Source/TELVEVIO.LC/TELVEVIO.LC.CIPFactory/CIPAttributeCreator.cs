/*
 * Creates the CIPAttribute element for its identifiable-element base creator.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPAttributeCreator : CIPIdentifiableElementCreator
    {
        #region Methods
        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            // The parent reaches the constructor through an as cast, so a parent that is not an
            // IConfigObject arrives as null.
            return new CIPAttribute(parent as IConfigObject);
        }
        #endregion
    }
}
