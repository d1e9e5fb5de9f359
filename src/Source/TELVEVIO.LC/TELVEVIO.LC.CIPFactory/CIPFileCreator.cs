/*
 * Builds a CIPFile from its XML element in three steps: common attributes, the DataContent fields
 * and the supported features. Fields come from CIPField children of DataContent, each created by
 * the shared CIPField creator with the file as parent. DataContent also supplies MinDataSize and
 * MaxDataSize and triggers the IsReadOnly read.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    internal class CIPFileCreator : ConfigObjectCreator
    {
        #region Methods
        public IConfigObject CreateInstance(XElement xElement)
        {
            if (xElement == null)
            {
                return null;
            }

            var cipFile = new CIPFile();
            ParseCommonAttributes(xElement, cipFile);
            ParseFields(xElement, cipFile);
            ParseSupportedFeatures(xElement, cipFile);
            return cipFile;
        }

        private void ParseIsReadOnly(XElement fileElement, ICIPFile cipFile)
        {
            var isReadOnlyStr = string.Empty;
            // IsReadOnly is read from a child element, not an attribute. A missing element, or
            // text that bool.TryParse rejects, leaves it false, while "true" in any letter case
            // sets it.
            var isReadOnlyAttr = fileElement.Element("IsReadOnly");
            if (isReadOnlyAttr != null)
            {
                isReadOnlyStr = isReadOnlyAttr.Value;
            }

            bool isRo;
            bool.TryParse(isReadOnlyStr, out isRo);
            cipFile.IsReadOnly = isRo;
        }

        private void ParseFields(XElement fileElement, ICIPFile cipFile)
        {
            var fieldCreator = CIPCreatorsTable.GetCreator("CIPField");

            var dataContentAttr = fileElement.Element("DataContent");
            if (dataContentAttr == null)
            {
                return;
            }

            // Reached only when DataContent exists, so a file without it keeps its default
            // IsReadOnly and data sizes.
            ParseIsReadOnly(fileElement, cipFile);

            cipFile.MinDataSize = GetDataSizeValue("MinDataSize",dataContentAttr);
            cipFile.MaxDataSize = GetDataSizeValue("MaxDataSize",dataContentAttr);

            foreach (var cipFieldEle in dataContentAttr.Elements("CIPField"))
            {
                var fieldEle = fieldCreator.CreateInstance(cipFieldEle, cipFile) as ICIPField;
                cipFile.AddField(fieldEle);
            }
        }

        private uint GetDataSizeValue(string attributeName,XElement dataContentAttr)
        {
            // A missing attribute yields 0.
            uint val=0;
            var sizeAttr = dataContentAttr.Attribute(attributeName);
            if (sizeAttr != null)
            {
                var sizeStr = sizeAttr.Value;
                ConvertUtil.StringToNumber(sizeStr, out val);
            }

            return val;
        }
        #endregion
    }
}
