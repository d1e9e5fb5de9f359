/*
 * Builds CIPStruct data types whose members come from Item child elements. Each member is made by
 * the creator registered for its DataType and stored under a running index.
 */
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using System.Xml.Linq;
using CIP = TELVEVIO.LC.CIPFactory.CIPXmlConsts;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPStructCreator : CIPCompositeDataTypeCreator
    {
        #region Protected Methods

        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            return new CIPStruct(parent);
        }

        protected override void ParseDataType(XElement element, string value, ICIPElement cipElement)
        {
            var xElement = GetCompositeXElement<CIPStruct>(element, value, cipElement, "STRUCT");
            var cipStruct = cipElement as CIPStruct;
            uint index = 0;
            // Indexes follow document order starting at 0, so three Items become members 0, 1 and
            // 2. An Item without a DataType attribute throws a NullReferenceException.
            foreach (var xmlItem in xElement.Elements(CIP.Item))
            {
                var type = xmlItem.Attribute(CIP.DataType).Value;
                var creator = CIPCreatorsTable.GetCreator(type);
                var cipDataType = creator.CreateInstance(xmlItem, cipStruct) as ICIPDataType;
                cipStruct.AddElement(index++, cipDataType);
            }
        }

        #endregion
    }
}
