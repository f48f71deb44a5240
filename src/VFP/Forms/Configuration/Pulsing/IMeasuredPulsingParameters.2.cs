using VFP.Forms.DataLogging;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Measured Pulsing Parameters interface
    /// </summary>
    public interface IMeasuredPulsingParameters : IBase, ILoggingEvent
    {
        /// <summary>
        /// Gets the On Frequency
        /// </summary>
        /// <param name="onFrequency">On Frequency</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOnFrequency(ref uint onFrequency);
        /// <summary>
        /// Gets the On Power
        /// </summary>
        /// <param name="onPower">On Power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOnPower(ref float onPower);
        /// <summary>
        /// Gets the Off Frequency
        /// </summary>
        /// <param name="offFrequency">Off Frequency</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOffFrequency(ref uint offFrequency);
        /// <summary>
        /// Gets the Off Power
        /// </summary>
        /// <param name="offPower">Off Power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOffPower(ref float offPower);
        /// <summary>
        /// Gets the On Pulse Width
        /// </summary>
        /// <param name="onPulseWidth">On Pulse Width</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOnPulseWidth(ref float onPulseWidth);
        /// <summary>
        /// Gets the Off Pulse Width
        /// </summary>
        /// <param name="offPulseWidth">Off Pulse Width</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOffPulseWidth(ref float offPulseWidth);
        /// <summary>
        /// Gets the On-to-off
        /// </summary>
        /// <param name="onOffTime">On-to-off</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetOnOffTime(ref ushort onOffTime);
        /// <summary>
        /// Gets the Sync Signal Delay
        /// </summary>
        /// <param name="signalDelayChoice">The component from which the Sync Signal Delay time is referenced.</param>
        /// <param name="syncSignalDelay">Sync Signal Delay</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetSyncSignalDelay(ref short signalDelayChoice, ref float syncSignalDelay);
        /// <summary>
        /// Gets the Simultaneous Send option
        /// </summary>
        /// <param name="simultaneousSendOption">Simultaneous Send option</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetSimultaneousSendOption(ref ushort simultaneousSendOption);
        /// <summary>
        /// Gets the Average Forward Power during the Pulse On phase
        /// </summary>
        /// <param name="avgForwardPwrDuringPlsOn">Average Forward Power during the Pulse On phase</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetAverageForwardPowerDuringPlsOn(ref float avgForwardPwrDuringPlsOn);
        /// <summary>
        /// Gets the Average Forward Power during the Pulse Off State
        /// </summary>
        /// <param name="avgForwardPwrDuringPlsOff">Average Forward Power during the Pulse Off phase</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetAverageForwardPowerDuringPlsOff(ref float avgForwardPwrDuringPlsOff);
        /// <summary>
        /// Gets the Average Reflected Power during the Pulse On phase
        /// </summary>
        /// <param name="avgReflectedPwrDuringPlsOn">Average Reflected Power during the Pulse On phase</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetAverageReflectedPowerDuringPlsOn(ref float avgReflectedPwrDuringPlsOn);
        /// <summary>
        /// Gets the Average Reflected Power during the Pulse Off State
        /// </summary>
        /// <param name="avgReflectedPwrDuringPlsOff">Average Reflected Power during the Pulse Off phase</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetAverageReflectedPowerDuringPlsOff(ref float avgReflectedPwrDuringPlsOff);
        /// <summary>
        /// Gets the Load Power during the Pulse On and Off States
        /// </summary>
        /// <param name="loadPowerDuringPlsCycle">Load Power during the Pulse On phase and Off phase</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetLoadPowerDuringPulseCycle(ref float loadPowerDuringPlsCycle);
        /// <summary>
        /// Gets the Peak Forward Power during the Pulse On phase and Off phase
        /// </summary>
        /// <param name="peakFwdPwr">Peak Forward Power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPeakFwdPowerDuringPlsCycle(ref float peakFwdPwr);
        /// <summary>
        /// Gets the Peak Reflected Power during the Pulse On phase and Off phase
        /// </summary>
        /// <param name="peakRefPwr">Peak Reflected Power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetPeakRefPwrDuringPlsCycle(ref float peakRefPwr);
        /// <summary>
        /// Gets the current thresholds
        /// </summary>
        /// <param name="warningThreshold">warning threshold</param>
        /// <param name="faultThreshold">fault threshold</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetThresholds(ref float warningThreshold, ref float faultThreshold);
    }
}
