/*
 * Contract for creators that turn an XML element into a CIP element attached to a given parent.
 */
using System.Xml.Linq;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.CIPFactory
{
    public interface ICIPElementCreator
    {
        /// <summary>
        /// Initializes the creator.
        /// </summary>
        void Initialize();

        ICIPElement CreateInstance(XElement element, ICIPBase parent);
    }
}
