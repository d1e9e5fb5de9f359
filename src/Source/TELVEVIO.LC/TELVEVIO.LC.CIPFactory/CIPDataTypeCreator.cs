/*
 * Base for creators of leaf data types. The sealed CreateDataType lets a subclass build the object
 * through CreateDataTypeInternal, then records the XML DataType name as TypeName and registers the
 * result with the root config object. It also adds a DefaultValue parser that converts the text to
 * the type's ValueType.
 */
using System;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class CIPDataTypeCreator : CIPElementCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();

            ParsersDictionary.Add("DefaultValue", ParseDefaultValue);
        }

        protected sealed override ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            // A missing DataType attribute makes Attribute return null, so .Value throws
            // NullReferenceException here.
            var dataType = element.Attribute("DataType").Value;
           
            var cipDataType = CreateDataTypeInternal(element, parent, args);
            cipDataType.TypeName = dataType;

            // Registration happens before CreateInstance runs the attribute parsers, so Name and
            // DefaultValue are not yet set when the element is added.
            var cfgObject = Helper.GetRootParent(cipDataType);
            if (cfgObject != null)
            {
                cfgObject.AddToCIPDataTypeMap(cipDataType);
            }

            return cipDataType;
        }

        protected abstract ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent, object[] args = null);

        protected virtual void ParseDefaultValue(XElement element, string value, ICIPElement cipElement)
        {
            var dt = cipElement as ICIPDataType;
            if (dt == null)
            {
                throw new NullReferenceException();
            }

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
            // DefaultValue and the current Value both receive the converted text.
            dt.DefaultValue = value;
            dt.Value = value;
        }
        #endregion
    }
}
