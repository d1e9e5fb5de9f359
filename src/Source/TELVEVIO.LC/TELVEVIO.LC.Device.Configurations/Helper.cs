using TELVEVIO.LC.Device.Interfaces.CIPDef;

namespace TELVEVIO.LC.Device.Configurations
{
    /// <summary>
    /// Helps to walk the CIP definitions.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Gets the config object at the top of the element's parents.
        /// </summary>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <returns>
        /// The <see cref="IConfigObject"/>, or null when there is none.
        /// </returns>
        public static IConfigObject GetRootParent(ICIPBase element)
        {
            var parent = element;
            while (parent is ICIPElement)
            {
                parent = ((ICIPElement)parent).Parent;
            }

            return parent as IConfigObject;
        }
    }
}
