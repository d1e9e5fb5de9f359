/*
 * Creator for CIPString data types that adds handlers for the MinLength and MaxLength attributes
 * on top of the base parsers. CreateDataTypeInternal makes an empty CIPString for the parent, and
 * the registered parsers then fill in its length limits. Subclasses override only which instance
 * gets created.
 */
using System;
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Configurations.CIPDef;
using TELVEVIO.LC.Device.Interfaces.CIPDef;
using CIP = TELVEVIO.LC.CIPFactory.CIPXmlConsts;

namespace TELVEVIO.LC.CIPFactory
{
    public class CIPStringCreator : CIPDataTypeCreator
    {
        #region Protected Methods

        protected override ICIPDataType CreateDataTypeInternal(XElement element, ICIPBase parent,
            object[] args = null)
        {
            var instance = new CIPString(parent);
            return instance;
        }

        #endregion

        #region Public Methods

        public override void Initialize()
        {
            base.Initialize();

            //set some specific parsers
            ParsersDictionary.Add(CIP.MinLength, ParseMinLength);
            ParsersDictionary.Add(CIP.MaxLength, ParseMaxLength);
        }

        #endregion

        #region Private Methods

        private void ParseMinLength(XElement element, string value, ICIPElement cipElement)
        {
            // Any element that is not a CIPStringBase, including null, is rejected with a
            // NullReferenceException.
            var cipString = cipElement as CIPStringBase;
            if (cipString == null)
            {
                throw new NullReferenceException();
            }

            // The limit is reset to 0 before reading, so an element without MinLength gets 0
            // rather than keeping an earlier value. The attribute is read from element, not from
            // the value argument.
            cipString.MinLength = 0;
            var tmp = element.Attribute(CIP.MinLength);
            if (tmp != null)
            {
                cipString.MinLength = tmp.Value.ParseAsUInt32();
            }
        }

        private void ParseMaxLength(XElement element, string value, ICIPElement cipElement)
        {
            var cipString = cipElement as CIPStringBase;
            if (cipString == null)
            {
                throw new NullReferenceException();
            }

            cipString.MaxLength = 0;
            var tmp = element.Attribute(CIP.MaxLength);
            if (tmp != null)
            {
                cipString.MaxLength = tmp.Value.ParseAsUInt32();
            }
        }

        #endregion
    }
}
