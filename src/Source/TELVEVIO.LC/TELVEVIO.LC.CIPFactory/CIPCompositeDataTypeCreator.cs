using System;
using System.Xml.Linq;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class CIPCompositeDataTypeCreator : CIPElementCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();
            ParsersDictionary.Add("DataType", new Action<XElement, string,ICIPElement>(ParseDataType));
        }

        protected abstract void ParseDataType(XElement element, string value, ICIPElement cipElement);
        #endregion
    }
}
