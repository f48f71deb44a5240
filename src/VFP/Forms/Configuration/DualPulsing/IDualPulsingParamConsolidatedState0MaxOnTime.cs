namespace VFP.Forms.Configuration.DualPulsing
{
    /// <summary>
    /// Interface representing the Pulsing Parameters Max On-Time
    /// </summary>
    public interface IDualPulsingParamConsolidatedState0MaxOnTime
    {
    }
}
