namespace TELVEVIO.LC.Device.Interfaces.CIPDef
{
    /// <summary>
    /// An attribute of a CIP object.
    /// </summary>
    public interface ICIPAttribute : ICIPElement
    {
    }
}
