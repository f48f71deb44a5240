namespace VFP.Forms.Technical.MaskedFaults
{
    /// <summary>
    /// Interface representing the Manufacturing Masked Faults NV interface
    /// </summary>
    public interface IMaskedFaultsNV
    {
    }
}
