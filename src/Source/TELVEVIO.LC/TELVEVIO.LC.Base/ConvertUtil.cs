using System;
using System.Globalization;

namespace TELVEVIO.LC.Base
{
    /// <summary>
    /// Converts the strings of the xml to values.
    /// </summary>
    public static class ConvertUtil
    {
        #region Methods

        /// <summary>
        /// Converts a decimal or 0x hex string to a number.
        /// </summary>
        /// <param name="value">
        /// The string.
        /// </param>
        /// <param name="number">
        /// The number, or 0 when the string does not convert.
        /// </param>
        /// <returns>
        /// True when the string converts.
        /// </returns>
        public static bool StringToNumber<T>(string value, out T number) where T : struct
        {
            try
            {
                number = (T)ToObject(value, typeof(T));
                return true;
            }
            catch (Exception)
            {
                number = default(T);
                return false;
            }
        }

        /// <summary>
        /// Converts a string to a value of the given type: numbers decimal or 0x hex, strings as they are.
        /// </summary>
        /// <param name="value">
        /// The string.
        /// </param>
        /// <param name="type">
        /// The type of the value.
        /// </param>
        /// <returns>
        /// The value; throws when the string does not convert.
        /// </returns>
        public static object ToObject(string value, Type type)
        {
            if (type == typeof(string))
            {
                return value;
            }

            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                var method = typeof(Convert).GetMethod("To" + type.Name, new[] { typeof(string), typeof(int) });
                return method.Invoke(null, new object[] { value.Substring(2), 16 });
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a decimal or 0x hex string to a uint.
        /// </summary>
        /// <param name="value">
        /// The string.
        /// </param>
        /// <returns>
        /// The number; throws when the string does not convert.
        /// </returns>
        public static uint ParseAsUInt32(this string value)
        {
            return (uint)ToObject(value, typeof(uint));
        }

        #endregion
    }
}
