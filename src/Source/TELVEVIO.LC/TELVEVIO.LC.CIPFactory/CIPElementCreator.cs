/*
 * Common engine for all CIP creators. Each creator keeps a map from XML attribute name to parser,
 * filled by Initialize up the class chain. CreateInstance builds the object through CreateDataType
 * and then calls the matching parser for each attribute. Attributes are visited in XML document
 * order and names with no parser are skipped, so a later parser can overwrite what an earlier one
 * set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class CIPElementCreator : ICIPElementCreator
    {
        #region Fields
        private Dictionary<string, Action<XElement, string, ICIPElement>> dictParseMethods_;
        #endregion

        #region Properties
        protected Dictionary<string, Action<XElement, string, ICIPElement>> ParsersDictionary
        {
            get
            {
                if (dictParseMethods_ == null)
                {
                    dictParseMethods_ = new Dictionary<string, Action<XElement, string, ICIPElement>>();
                }

                return dictParseMethods_;
            }
        }
        #endregion

        #region Methods
        public virtual void Initialize()
        {
            // Dictionary.Add throws on a duplicate key, so Initialize may run only once per
            // creator. A subclass cannot register a name its base already has; it overrides the
            // parser method instead.
            ParsersDictionary.Add("Name", ParseName);
        }

        protected abstract ICIPElement CreateDataType(XElement element, ICIPBase parent, object[] args = null);

        protected virtual void ParseName(XElement element, string value, ICIPElement cipElement)
        {
            if (cipElement == null)
            {
                return;
            }

            cipElement.Name = value;
        }

        /// <summary>
        /// Returning null means CreateDataType receives no constructor arguments.
        /// </summary>
        protected virtual object[] PrepareCtorArgs(XElement element)
        {
            return null;
        }

        public ICIPElement CreateInstance(XElement element, ICIPBase parent)
        {
            var args = PrepareCtorArgs(element);
            var cipElement = CreateDataType(element, parent, args);
            foreach (var attribute in element.Attributes())
            {
                var attrName = attribute.Name.LocalName;
                if (string.IsNullOrWhiteSpace(attrName))
                {
                    throw new LcException(ToString(), "The attribute name is null or white space which is not valid.");
                }

                if (!ParsersDictionary.ContainsKey(attrName))
                {
                    continue;
                }
                var action = ParsersDictionary[attrName];
                action.Invoke(element, attribute.Value, cipElement);
            }

            return cipElement;
        }
        #endregion
    }
}
