/*
 * Creates CIPString2 instances bound to the given parent. The MinLength and MaxLength parsing is
 * inherited unchanged from CIPStringCreator.
 */
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using System.Xml.Linq;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPString2Creator : CIPStringCreator
    {
        #region Protected Methods

        protected override ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent,
            object[] args = null)
        {
            var instance = new CIPString2(parent);
            return instance;
        }

        #endregion
    }
}
