namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Interface representing the Statistics Parameter during Dual Level Pulsing using the Acquisition Percent Control Mode
    /// </summary>
    public interface IStatisticsParametersDualPulsingAcquisitionPercentMode
    {
    }
}
