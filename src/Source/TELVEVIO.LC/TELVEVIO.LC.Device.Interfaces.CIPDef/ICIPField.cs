namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// A field of a CIP file.
    /// </summary>
    public interface ICIPField : ICIPElement
    {
    }
}
