namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// A CIP object with class and instance attributes.
    /// </summary>
    public interface ICIPObject : IConfigObject
    {
        /// <summary>
        /// Adds a class attribute.
        /// </summary>
        void AddClassAttribute(ICIPAttribute attribute);

        /// <summary>
        /// Adds an instance attribute.
        /// </summary>
        void AddInstanceAttribute(ICIPAttribute attribute);
    }
}
