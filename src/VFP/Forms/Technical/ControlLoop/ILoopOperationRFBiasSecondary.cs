namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Interface representing the Control Loop Operation
    /// </summary>
    public interface ILoopOperationRFBiasSecondary
    {
    }
}
