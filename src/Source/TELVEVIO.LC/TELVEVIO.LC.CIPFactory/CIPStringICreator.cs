/*
 * Creates CIPStringI instances bound to the given parent, reusing the MinLength and MaxLength
 * parsers registered by CIPStringCreator.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPStringICreator : CIPStringCreator
    {
        #region Protected Methods

        protected override ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent,
            object[] args = null)
        {
            var instance = new CIPStringI(parent);
            return instance;
        }

        #endregion
    }
}
