namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Dual-pulsing Technical interface that extends the StatisticsParameters by adding the TIME WINDOW parameter and adding the Percent Acquisition to the Statistics Acquisiton Mode
    /// </summary>
    public interface IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow 
        : IStatisticsParametersDualPulsingAcquisitionPercentMode
    {
        /// <summary>
        /// Adds the time window to the percent-mode parameters.
        /// </summary>
        int SetStatisticsTimeWindow(ushort window);
        int GetStatisticsTimeWindow(ref ushort window);
    }
}
