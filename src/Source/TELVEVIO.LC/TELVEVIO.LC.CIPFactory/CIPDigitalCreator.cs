/*
 * Creates CIPDigital<T> elements whose T comes from CIPDataTypesTable; for example,
 * DataType="UDINT" gives a CIPDigital<UInt32> built with the parent. Min and Max attributes are
 * converted to the element's ValueType and written through reflection, because the creator holds
 * the object only as ICIPDataType.
 */
using System;
using System.Reflection;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Utilities;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPDigitalCreator : CIPDataTypeCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();
            ParsersDictionary.Add("Min", ParseMin);
            ParsersDictionary.Add("Max", ParseMax);
        }

        protected override ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent, object[] args = null)
        {
            var dataType = element.Attribute("DataType").Value;
            var type = CIPDataTypesTable.GetType(dataType);

            // The generic type is closed at runtime, so the result is reached only through
            // ICIPDataType. The cast yields null if the created object does not implement it.
            var digital = ReflectionHelper.CreateGenericTypeInstance(typeof(CIPDigital<>), new[] { type },
                new object[] { parent }) as ICIPDataType;
            return digital;
        }

        private void ParseMin(XElement element, string value, ICIPElement cipElement)
        {
            var digital = cipElement as ICIPDataType;
            if (digital == null)
            {
                throw new NullReferenceException();
            }
            // Conversion errors are not wrapped in LcException here, unlike in the DefaultValue
            // parser.
            var minVal = ConvertUtil.ToObject(value, digital.ValueType);
            SetPropertyValue(digital, typeof(CIPDigital<>), digital.ValueType, "Min", minVal);
        }

        private void ParseMax(XElement element, string value, ICIPElement cipElement)
        {
            var digital = cipElement as ICIPDataType;
            if (digital == null)
            {
                throw new NullReferenceException();
            }
            var maxVal = ConvertUtil.ToObject(value, digital.ValueType);
            SetPropertyValue(digital, typeof(CIPDigital<>), digital.ValueType, "Max", maxVal);
        }

        private void SetPropertyValue(ICIPElement cipElement, Type genericType, Type valueType, string propName, object value)
        {
            var type = ReflectionHelper.CreateGenericType(genericType, new[] { valueType });
            // The lookup matches both the name and the property type, so it relies on ValueType
            // being the same T the element was created with.
            var prop = type.GetProperty(propName, valueType);
            prop.SetValue(cipElement,value, null);
        }
        #endregion
    }
}
