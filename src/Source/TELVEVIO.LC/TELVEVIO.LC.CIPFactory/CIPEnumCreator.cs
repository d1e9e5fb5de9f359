/*
 * Turns the ENUM child of an XML element into a CIPEnum whose generic item type comes from the
 * DataType attribute. PrepareCtorArgs builds a string-keyed dictionary of converted item values,
 * and CreateDataTypeInternal builds CIPEnum<T> from the parent followed by any args it is given.
 * Both methods look up ENUM and its item type on their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Utilities;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPEnumCreator : CIPDataTypeCreator
    {
        #region Methods
        protected override object[] PrepareCtorArgs(XElement element)
        {
            var enumElement = element.Element("ENUM");
            // A missing ENUM element raises LcException tagged with this creator's ToString text.
            if (enumElement == null)
            {
                throw new LcException(ToString(), "Failed to find the ENUM definition.");
            }
            var enumItemType = GetEnumItemType(enumElement);
            // The dictionary is made through reflection because its value type is known only at
            // run time.
            var dic = ReflectionHelper.CreateGenericTypeInstance(typeof (Dictionary<,>), new[] {typeof (string), enumItemType}, new object[0]) as IDictionary;
            foreach (var item in enumElement.Elements("Item"))
            {
                // A missing Value or Text attribute makes Attribute return null, so reading Value
                // throws a NullReferenceException.
                var valStr = item.Attribute("Value").Value;
                var val = ConvertUtil.ToObject(valStr, enumItemType);
                var textStr = item.Attribute("Text").Value;
                // Dictionary.Add throws on a repeated key, so two items with the same Text stop
                // the whole enum from being read.
                dic.Add(textStr,val);
            }

            var args = new object[] {dic};
            return args;
        }

        private Type GetEnumItemType(XElement enumElement)
        {
            var dataType = enumElement.Attribute("DataType").Value;
            // The DataType text is mapped to a runtime type through CIPDataTypesTable.
            var type = CIPDataTypesTable.GetType(dataType);
            return type;
        }

        protected override ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent, object[] args = null)
        {
            var enumElement = element.Element("ENUM");
            if (enumElement == null)
            {
                throw new LcException(ToString(), "Failed to find the ENUM definition.");
            }
            var enumItemType = GetEnumItemType(enumElement);

            // The parent always comes first, so the CIPEnum constructor receives the parent
            // followed by the passed args in their order.
            var extendedArgs = new List<object> {parent};
            if (args != null)
            {
                extendedArgs.AddRange(args);
            }

            var enumType = typeof (CIPEnum<>);
            var argTypes = new[] { enumItemType };
            var dataTypeEle = ReflectionHelper.CreateGenericTypeInstance(enumType, argTypes, extendedArgs.ToArray()) as ICIPDataType;
            return dataTypeEle;
        }
        #endregion
    }
}
