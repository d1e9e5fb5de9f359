namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// The base of every part of a CIP definition: a config object or one of its elements.
    /// </summary>
    public interface ICIPBase
    {
    }
}
