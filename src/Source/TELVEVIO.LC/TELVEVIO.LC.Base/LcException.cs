using System;

namespace TELVEVIO.LC.Base
{
    /// <summary>
    /// The exception raised by the library, with the source that raised it.
    /// </summary>
    public class LcException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LcException"/> class.
        /// </summary>
        /// <param name="source">
        /// The source of the error.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public LcException(string source, string message)
            : base(message)
        {
            Source = source;
        }
    }
}
