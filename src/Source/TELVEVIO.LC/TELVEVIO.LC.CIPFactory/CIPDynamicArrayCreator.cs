/*
 * Builds a CIPDynamicArray from a DYNAMIC_ARRAY child element. Instead of creating Count elements
 * like the fixed array creator, it creates one element from that child as ElementDataTypeTemplate
 * and then sets the count to zero.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPDynamicArrayCreator : CIPArrayCreator
    {
        #region Methods
        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            return new CIPDynamicArray(parent);
        }

        protected override void ParseDataType(XElement element, string value, ICIPElement cipElement)
        {
            var compositeXe = this.GetCompositeXElement<CIPDynamicArray>(element, value, cipElement, "DYNAMIC_ARRAY");

            var cipArray = cipElement as CIPDynamicArray;
            if (cipArray == null)
            {
                throw new LcException(ToString(), "Cannot parse the xml to a CIPDynamicArray data type");
            }

            var elementType = compositeXe.Attribute("DataType").Value;

            var eleCreator = CIPCreatorsTable.GetCreator(elementType);
            if (eleCreator == null)
            {
                var msg = string.Format("Failed to the get the creator for data type {0}", elementType);
                throw new LcException(ToString(), msg);
            }
            // The template is created from the DYNAMIC_ARRAY child with the array as its parent,
            // the same way fixed arrays build their elements. Any Count attribute on the child is
            // not read.
            cipArray.ElementDataTypeTemplate = eleCreator.CreateInstance(compositeXe, cipArray) as ICIPDataType;

            cipArray.SetCount(0);
        }
        #endregion
    }
}
