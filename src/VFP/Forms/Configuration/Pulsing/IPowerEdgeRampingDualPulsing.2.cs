namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Power Edge Ramp option
    /// </summary>
    public interface IPowerEdgeRampingDualPulsing
    {
    }
}
