/*
 * Creator base for CIP attributes and fields, adding AccessRule, DataType and ID parsers to Name.
 * The DataType parser hands the same XML element to the creator named by that attribute. The data
 * type object therefore sees the same attributes, including Name, DefaultValue and, for
 * composites, the nested definition child.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class CIPIdentifiableElementCreator : CIPElementCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();
            ParsersDictionary.Add("AccessRule", ParseAccessRule);
            ParsersDictionary.Add("DataType", ParseDataType);
            ParsersDictionary.Add("ID", ParseId);
        }

        protected virtual void ParseAccessRule(XElement element, string value, ICIPElement cipElement)
        {
            if (cipElement == null)
            {
                return;
            }
            // Only the exact text "RO" makes the element read-only; any other value, including
            // "ro", sets it to false.
            cipElement.IsReadOnly = value == "RO";
        }
     
        protected virtual void ParseDataType(XElement element, string value, ICIPElement cipElement)
        {
            if (cipElement == null)
            {
                return;
            }

            var dataTypeCreator = CIPCreatorsTable.GetCreator(value);
            if (dataTypeCreator == null)
            {
                throw new LcException(ToString(), string.Format("Failed to get the creator for data type {0}", value));
            }
            cipElement.DataType = dataTypeCreator.CreateInstance(element, cipElement) as ICIPDataType;
        }

        private void ParseId(XElement element, string value, ICIPElement cipElement)
        {
            var idEleObj = cipElement as CIPIdentifiableElement;
            if (idEleObj != null)
            {
                int id;
                ConvertUtil.StringToNumber(value, out id);
                idEleObj.Id = id;
            }
        }
        #endregion
    }
}
