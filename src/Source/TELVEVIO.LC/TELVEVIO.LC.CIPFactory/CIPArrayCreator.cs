/*
 * Builds a fixed-length CIPArray. When CreateInstance meets a DataType="ARRAY" attribute, the
 * composite base calls ParseDataType. It reads the element type and Count from the ARRAY child
 * element, fetches that type's creator from CIPCreatorsTable and creates one element for each
 * index.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPArrayCreator : CIPCompositeDataTypeCreator
    {
        #region Methods
        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            return new CIPArray(parent);
        }

        protected override void ParseDataType(XElement element, string value, ICIPElement cipElement)
        {
            var compositeXe = this.GetCompositeXElement<CIPArray>(element, value, cipElement, "ARRAY");
            var cipArray = cipElement as CIPArray;
            if (cipArray == null)
            {
                throw new LcException(ToString(),"Cannot parse the xml to a CIPArray data type");
            }

            var elementType = compositeXe.Attribute("DataType").Value;

            var eleCountStr = compositeXe.Attribute("Count").Value;
            uint eleCount;
            ConvertUtil.StringToNumber(eleCountStr, out eleCount);

            var eleCreator = CIPCreatorsTable.GetCreator(elementType);
            if (eleCreator == null)
            {
                throw new LcException(ToString(), string.Format("Failed to the get the creator for data type {0}", elementType));
            }

            // Each element is built from the same ARRAY child with the array as its parent. For
            // example, Count="3" with DataType="UINT" adds three separate instances at indices 0,
            // 1 and 2.
            for (uint i = 0; i < eleCount; i++)
            {
                cipArray.AddElement(i, eleCreator.CreateInstance(compositeXe, cipArray) as ICIPDataType);
            }
        }
        #endregion
    }
}
