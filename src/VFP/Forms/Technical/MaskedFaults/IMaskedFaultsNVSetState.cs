namespace VFP.Forms.Technical.MaskedFaults
{
    /// <summary>
    /// Interface representing the Manufacturing Masked Faults NV Enable/Disable Behavior
    /// </summary>
    public interface IMaskedFaultsNVSetState
    {
    }
}
