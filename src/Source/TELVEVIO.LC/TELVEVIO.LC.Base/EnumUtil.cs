using System;

namespace TELVEVIO.LC.Base
{
    /// <summary>
    /// Reads the members of an enum from strings.
    /// </summary>
    public static class EnumUtil<T> where T : struct
    {
        /// <summary>
        /// Gets the member named by the string, or whose value the decimal or 0x hex string gives.
        /// </summary>
        /// <param name="value">
        /// The string.
        /// </param>
        /// <param name="defaultValue">
        /// The member when the string reads as none.
        /// </param>
        /// <returns>
        /// The member.
        /// </returns>
        public static T? GetEnumFromString(string value, T defaultValue)
        {
            T member;
            if (Enum.TryParse(value, true, out member))
            {
                return member;
            }

            try
            {
                return (T)Enum.ToObject(typeof(T), ConvertUtil.ToObject(value, Enum.GetUnderlyingType(typeof(T))));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
