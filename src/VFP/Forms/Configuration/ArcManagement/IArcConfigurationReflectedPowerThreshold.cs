namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Interface representing the Arc Management configuration interface with Reflected Power Threshold
    /// </summary>
    public interface IArcConfigurationReflectedPowerThreshold
    {
    }
}
