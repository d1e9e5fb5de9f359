using System.Collections.Generic;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// The base of the data types made of elements.
    /// </summary>
    public abstract class CIPCompositeDataType : CIPDataType
    {
        #region Fields

        private readonly List<ICIPDataType> _elements = new List<ICIPDataType>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPCompositeDataType"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        /// <param name="typeName">
        /// The CIP name of the type.
        /// </param>
        protected CIPCompositeDataType(ICIPBase parent, string typeName)
            : base(parent)
        {
            TypeName = typeName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the elements in order.
        /// </summary>
        public IList<ICIPDataType> Elements
        {
            get
            {
                return _elements;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an element at the given index.
        /// </summary>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="element">
        /// The element.
        /// </param>
        public void AddElement(uint index, ICIPDataType element)
        {
            _elements.Insert((int)index, element);
        }

        #endregion
    }
}
