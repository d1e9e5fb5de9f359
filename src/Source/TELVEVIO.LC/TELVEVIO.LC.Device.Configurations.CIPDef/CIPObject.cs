using System.Collections.Generic;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A CIP object with class and instance attributes.
    /// </summary>
    public class CIPObject : ConfigObject, ICIPObject
    {
        #region Fields

        private readonly List<ICIPAttribute> _classAttributes = new List<ICIPAttribute>();
        private readonly List<ICIPAttribute> _instanceAttributes = new List<ICIPAttribute>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets the class attributes.
        /// </summary>
        public IList<ICIPAttribute> ClassAttributes
        {
            get
            {
                return _classAttributes;
            }
        }

        /// <summary>
        /// Gets the instance attributes.
        /// </summary>
        public IList<ICIPAttribute> InstanceAttributes
        {
            get
            {
                return _instanceAttributes;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a class attribute.
        /// </summary>
        /// <param name="attribute">
        /// The attribute.
        /// </param>
        public void AddClassAttribute(ICIPAttribute attribute)
        {
            _classAttributes.Add(attribute);
        }

        /// <summary>
        /// Adds an instance attribute.
        /// </summary>
        /// <param name="attribute">
        /// The attribute.
        /// </param>
        public void AddInstanceAttribute(ICIPAttribute attribute)
        {
            _instanceAttributes.Add(attribute);
        }

        #endregion
    }
}
