/*
 * Base for creators of data types whose definition lives in a nested child element. It routes the
 * DataType attribute to the subclass's ParseDataType and gives subclasses a lookup that throws
 * LcException when the expected child, such as ARRAY, is absent.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public abstract class CIPCompositeDataTypeCreator : CIPElementCreator
    {
        #region Methods
        public override void Initialize()
        {
            base.Initialize();
            // A subclass must not register DataType again, because Dictionary.Add throws on a
            // duplicate key.
            ParsersDictionary.Add("DataType", ParseDataType);
        }

        protected abstract void ParseDataType(XElement element, string value, ICIPElement cipElement);

        /// <summary>
        /// Gets the child element that holds the definition of the composite data type.
        /// </summary>
        protected XElement GetCompositeXElement<T>(XElement element, string value, ICIPElement cipElement, string compositeName) where T : ICIPElement
        {
            var compositeXe = element.Element(compositeName);
            if (compositeXe == null)
            {
                var msg = string.Format("Failed to find the {0} definition of the {1} data type {2}.", compositeName, value, typeof(T).Name);
                throw new LcException(ToString(), msg);
            }

            return compositeXe;
        }
        #endregion
    }
}
