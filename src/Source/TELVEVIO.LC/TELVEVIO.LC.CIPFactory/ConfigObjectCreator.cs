/*
 * Shared parsing helpers for creators that fill an IConfigObject from its XML definition.
 * ParseCommonAttributes reads the ClassCode and InstanceID child elements, converts them and
 * stores them as ushort values on the object. ParseSupportedFeatures adds one feature code for
 * each recognised CIPFeature entry under SupportedFeatures. The two helpers are independent and
 * share no state.
 */
using System;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using TELVEVIO.LC.Enums;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class ConfigObjectCreator
    {
        #region Methods
        protected void ParseCommonAttributes(XElement objectElement, IConfigObject cipObject)
        {
            if (objectElement == null)
            {
                throw new ArgumentNullException("objectElement");
            }

            if (cipObject == null)
            {
                throw new ArgumentNullException("cipObject");
            }

            // ClassCode and InstanceID are child elements, not XML attributes, despite the
            // variable names.
            var classCode = string.Empty;
            var classCodeAttr = objectElement.Element("ClassCode");
            if (classCodeAttr != null)
            {
                classCode = classCodeAttr.Value;
            }

            // When no InstanceID element exists, the hex text 0x0 is converted instead.
            var instanceId = "0x0";
            var instanceIdAttr = objectElement.Element("InstanceID");
            if (instanceIdAttr != null)
            {
                instanceId = instanceIdAttr.Value;
            }

            ushort classCodeVal;
            ushort instanceIdVal;
            ConvertUtil.StringToNumber(classCode, out classCodeVal);
            ConvertUtil.StringToNumber(instanceId, out instanceIdVal);
            cipObject.ClassCode = classCodeVal;
            cipObject.InstanceId = instanceIdVal;
        }

        /// <summary>
        /// Accepts any XContainer, so either a document or an element can be passed.
        /// </summary>
        protected void ParseSupportedFeatures(XContainer objectElement, IConfigObject configObject)
        {
            var featureAttr = objectElement.Element("SupportedFeatures");
            // Without a SupportedFeatures element the object's features are left untouched.
            if (featureAttr == null)
            {
                return;
            }

            foreach (var featureEle in featureAttr.Elements("CIPFeature"))
            {
                var featureCode = featureEle.Attribute("FeatureCode").Value;
                // Codes that do not parse fall back to NotApplicable, so they are skipped together
                // with any explicit NotApplicable entry.
                var feature = EnumUtil<CIPFeatureEnum>.GetEnumFromString(featureCode, CIPFeatureEnum.NotApplicable);
                if (feature.HasValue && feature != CIPFeatureEnum.NotApplicable)
                {
                    configObject.AddFeatureCode((CIPFeatureEnum) feature);
                }
            }
        }
        #endregion
    }
}
