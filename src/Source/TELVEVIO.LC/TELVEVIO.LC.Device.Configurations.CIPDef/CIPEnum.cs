using System.Collections.Generic;
using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// An enum data type with its items.
    /// </summary>
    public class CIPEnum<T> : CIPDataType where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CIPEnum{T}"/> class.
        /// </summary>
        /// <param name="parent">
        /// The element that holds this one.
        /// </param>
        /// <param name="items">
        /// The values of the items by their texts.
        /// </param>
        public CIPEnum(ICIPBase parent, Dictionary<string, T> items)
            : base(parent)
        {
            ValueType = typeof(T);
            Items = items;
        }

        /// <summary>
        /// Gets the values of the items by their texts.
        /// </summary>
        public Dictionary<string, T> Items { get; private set; }
    }
}
