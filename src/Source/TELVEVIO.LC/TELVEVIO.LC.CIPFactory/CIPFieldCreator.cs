/*
 * Creates a CIPField whose parent is passed only if it is an IConfigObject (otherwise null), with
 * AccessRule, DataType, ID and Name handled by the base creator.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPFieldCreator : CIPIdentifiableElementCreator
    {
        #region Methods
        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            return new CIPField(parent as IConfigObject);
        }
        #endregion
    }
}
