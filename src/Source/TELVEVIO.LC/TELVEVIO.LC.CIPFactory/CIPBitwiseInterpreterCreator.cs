/*
 * Builds a CIPBitwiseInterpreter that holds named Start/End sections over a numeric value type.
 * ParseDataType reads the BITWISE_INTERPRETER child, resolves its DataType to a CLR type and adds
 * one CIPBitsSection per Section child, then resets the default to "0". ParseDefaultValue is also
 * registered for the DefaultValue attribute. CreateInstance runs parsers in XML attribute order,
 * so a DefaultValue attribute placed before DataType is overwritten by that reset.
 */
using System;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPBitwiseInterpreterCreator : CIPCompositeDataTypeCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();

            ParsersDictionary.Add("DefaultValue", ParseDefaultValue);
        }

        protected override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            return new CIPBitwiseInterpreter(parent);
        }

        protected override void ParseDataType(XElement element, string value, ICIPElement cipElement)
        {
            var compositeXe = this.GetCompositeXElement<CIPBitwiseInterpreter>(element, value, cipElement,
                "BITWISE_INTERPRETER");

            var cipBit = cipElement as CIPBitwiseInterpreter;
            if (cipBit == null)
            {
                throw new LcException(ToString(), "Cannot parse the xml to a CIPBitwiseInterpreter data type");
            }

            var typeStr = compositeXe.Attribute("DataType").Value;
            // Throws LcException for any name outside CIPDataTypesTable, so only the nine numeric
            // type names are accepted here.
            var type = CIPDataTypesTable.GetType(typeStr);
            cipBit.ValueType = type;

            uint index = 0;

            var cfgObject = Helper.GetRootParent(cipElement);
            foreach (var sectionEle in compositeXe.Elements("Section"))
            {
                int start;
                ConvertUtil.StringToNumber(sectionEle.Attribute("Start").Value, out start);
                int end;
                ConvertUtil.StringToNumber(sectionEle.Attribute("End").Value, out end);

                // Sections are indexed 0, 1, 2 and so on in document order and take the
                // interpreter's value type. Each is also registered with the root config object
                // when GetRootParent returns one.
                var section = new CIPBitsSection(cipBit, start, end);
                section.Name = sectionEle.Attribute("Name").Value;
                section.ValueType = cipBit.ValueType;

                cipBit.AddElement(index++, section);

                if (cfgObject != null)
                {
                    cfgObject.AddToCIPDataTypeMap(section);
                }
            }

            ParseDefaultValue(element, "0", cipBit);
        }

        protected virtual void ParseDefaultValue(XElement element, string value, ICIPElement cipElement)
        {
            var dt = cipElement as ICIPDataType;
            if (dt == null)
            {
                throw new NullReferenceException();
            }

            // The text is converted to ValueType and back to a string, so it must parse as that
            // type. Any failure becomes an LcException naming the data type's FullName.
            try
            {
                var val = ConvertUtil.ToObject(value, dt.ValueType);
                value = val.ToString();
            }
            catch
            {
                var msg = string.Format("Invalid default value defined in xml for data type: {0}", dt.FullName);
                throw new LcException(ToString(), msg);
            }
            dt.DefaultValue = value;
            dt.Value = value;
        }
        #endregion
    }
}
