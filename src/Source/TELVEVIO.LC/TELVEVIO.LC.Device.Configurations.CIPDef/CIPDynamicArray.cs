using TELVEVIO.LC.Base;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// An array whose elements are made from a template.
    /// </summary>
    public class CIPDynamicArray : CIPArray
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPDynamicArray"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        public CIPDynamicArray(ICIPBase parent)
            : base(parent)
        {
            TypeName = "DYNAMIC_ARRAY";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the template of the elements.
        /// </summary>
        public ICIPDataType ElementDataTypeTemplate { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the count of the elements, dropping those beyond it.
        /// </summary>
        /// <param name="count">
        /// The count, at most the count of the elements added.
        /// </param>
        public void SetCount(uint count)
        {
            if (count > Elements.Count)
            {
                throw new LcException(ToString(), string.Format("The array holds fewer than {0} elements.", count));
            }

            while (Elements.Count > count)
            {
                Elements.RemoveAt(Elements.Count - 1);
            }
        }

        #endregion
    }
}
