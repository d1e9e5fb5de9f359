namespace TELVEVIO.LC.Device.Configurations.CIPDef
{
    /// <summary>
    /// A section of the bits of a bitwise interpreter.
    /// </summary>
    public class CIPBitsSection : CIPDataType
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CIPBitsSection"/> class.
        /// </summary>
        /// <param name="parent">
        /// The interpreter.
        /// </param>
        /// <param name="start">
        /// The first bit.
        /// </param>
        /// <param name="end">
        /// The last bit.
        /// </param>
        public CIPBitsSection(CIPBitwiseInterpreter parent, int start, int end)
            : base(parent)
        {
            Start = start;
            End = end;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the first bit.
        /// </summary>
        public int Start { get; private set; }

        /// <summary>
        /// Gets the last bit.
        /// </summary>
        public int End { get; private set; }

        #endregion
    }
}
