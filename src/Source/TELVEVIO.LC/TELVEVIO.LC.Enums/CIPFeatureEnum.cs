namespace TELVEVIO.LC.Enums
{
    /// <summary>
    /// The feature codes that a config object supports.
    /// </summary>
    public enum CIPFeatureEnum : ushort
    {
        /// <summary>
        /// No feature.
        /// </summary>
        NotApplicable = 0
    }
}
