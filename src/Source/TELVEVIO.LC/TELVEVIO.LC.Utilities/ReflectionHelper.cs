using System;

namespace TELVEVIO.LC.Utilities
{
    /// <summary>
    /// Makes generic types and their instances at run time.
    /// </summary>
    public static class ReflectionHelper
    {
        #region Methods

        /// <summary>
        /// Creates the generic type of the given definition and type arguments.
        /// </summary>
        /// <param name="genericType">
        /// The generic type definition.
        /// </param>
        /// <param name="typeArgs">
        /// The type arguments.
        /// </param>
        /// <returns>
        /// The <see cref="Type"/>.
        /// </returns>
        public static Type CreateGenericType(Type genericType, Type[] typeArgs)
        {
            return genericType.MakeGenericType(typeArgs);
        }

        /// <summary>
        /// Creates an instance of the generic type of the given definition and type arguments.
        /// </summary>
        /// <param name="genericType">
        /// The generic type definition.
        /// </param>
        /// <param name="typeArgs">
        /// The type arguments.
        /// </param>
        /// <param name="ctorArgs">
        /// The arguments of the constructor.
        /// </param>
        /// <returns>
        /// The instance.
        /// </returns>
        public static object CreateGenericTypeInstance(Type genericType, Type[] typeArgs, object[] ctorArgs)
        {
            return Activator.CreateInstance(CreateGenericType(genericType, typeArgs), ctorArgs);
        }

        #endregion
    }
}
