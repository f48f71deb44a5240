namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Frequency Edge Ramping option
    /// </summary>
    public interface IFrequencyEdgeRampingDualPulsing
    {
    }
}
