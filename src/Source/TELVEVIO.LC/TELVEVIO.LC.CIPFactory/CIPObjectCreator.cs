/*
 * Builds a CIPObject from its XML definition element, and returns null when no element is given.
 * CreateInstance fills one object in a fixed order: common attributes, class attributes, instance
 * attributes, supported services, then supported features. Class and instance attributes are each
 * built by the creator registered under "CIPAttribute" in CIPCreatorsTable, with the new object as
 * parent. Each attribute is therefore linked to the object while the object is still being filled.
 * Each of these sections is optional, and a missing container element leaves that part empty.
 */
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using System.Xml.Linq;
using CIP = TELVEVIO.LC.CIPFactory.CIPXmlConsts;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPObjectCreator : ConfigObjectCreator
    {
        #region Public Methods

        public IConfigObject CreateInstance(XElement xElement)
        {
            if (xElement == null)
            {
                return null;
            }

            var cipObject = new CIPObject();
            ParseCommonAttributes(xElement, cipObject);

            ParseClassAttributes(xElement, cipObject);
            ParseInstanceAttributes(xElement, cipObject);

            ParseSupportedService(xElement, cipObject);
            ParseSupportedFeatures(xElement, cipObject);
            return cipObject;
        }

        #endregion

        #region Private Methods

        private void ParseSupportedService(XContainer objectElement, IConfigObject cipObject)
        {
            var services = objectElement.Element(CIP.SupportedServices);
            if (services == null)
            {
                return;
            }

            // Only CIPService children that have a ServiceCode attribute are added, and one
            // without it is skipped with no error. For example, three CIPService elements where
            // one lacks ServiceCode produce two AddServiceCode calls, in document order.
            foreach (var serviceElement in services.Elements(CIP.CIPService))
            {
                var code = serviceElement.Attribute(CIP.ServiceCode);

                if (code != null)
                {
                    var value = code.Value;

                    ushort serviceCode;
                    ConvertUtil.StringToNumber(value, out serviceCode);
                    cipObject.AddServiceCode(serviceCode);
                }
            }
        }

        private void ParseClassAttributes(XElement objectElement, ICIPObject cipObject)
        {
            var attributeCreator = CIPCreatorsTable.GetCreator("CIPAttribute");

            var classAttributes = objectElement.Element(CIP.ClassAttributes);
            if (classAttributes == null)
            {
                return;
            }

            foreach (var attributeElement in classAttributes.Elements(CIP.CIPAttribute))
            {
                // The result is cast with as, so a creator that returns something other than an
                // ICIPAttribute passes null to AddClassAttribute; the instance attribute loop
                // below does the same.
                var attribute = attributeCreator.CreateInstance(attributeElement, cipObject) as ICIPAttribute;
                cipObject.AddClassAttribute(attribute);
            }
        }

        private void ParseInstanceAttributes(XElement objectElement, ICIPObject cipObject)
        {
            var attributeCreator = CIPCreatorsTable.GetCreator("CIPAttribute");

            var instanceAttributes = objectElement.Element(CIP.InstanceAttributes);
            if (instanceAttributes == null)
            {
                return;
            }

            foreach (var attributeElement in instanceAttributes.Elements(CIP.CIPAttribute))
            {
                var attribute = attributeCreator.CreateInstance(attributeElement, cipObject) as ICIPAttribute;
                cipObject.AddInstanceAttribute(attribute);
            }
        }

        #endregion
    }
}
