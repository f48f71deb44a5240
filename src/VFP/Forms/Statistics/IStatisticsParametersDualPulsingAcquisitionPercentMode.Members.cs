namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Dual-pulsing unit with Forward Power, Amplitude, Delayed Amplitude and Droop Statistics, Arbitrary Pulsing, and Percent mode Acquisition Mask Time Duplicate inteface
    /// </summary>
    public interface IStatisticsParametersDualPulsingAcquisitionPercentMode
    {
       int SetStatisticsSampleCount(ushort count);
       int GetStatisticsSampleCount(ref ushort count);

        int SetStatisticsSampleRate(ushort rate);
        int GetStatisticsSampleRate(ref ushort rate);

        int SetStatisticsPulsingSampleCount(ushort count);
        int GetStatisticsPulsingSampleCount(ref ushort count);

        int SetStatisticsPulseFreqDutySampleCount(ushort count);
        int GetStatisticsPulseFreqDutySampleCount(ref ushort count);

        int SetStatisticsAcquisitionMode(ushort mode);
        int GetStatisticsAcquisitionMode(ref ushort mode);

        int SetStatisticsPulseMaskMode(ushort mode);
        int GetStatisticsPulseMaskMode(ref ushort mode);

        /// <summary>
        /// Mask time is kept per state and per mode.
        /// </summary>
        int SetStatisticsPulseMaskTime(ushort time, int state, int mode);
        int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode);
        /// <summary>
        /// The actual value can differ from the requested one; read both to show what the unit
        /// applied.
        /// </summary>
        int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode);

    }
}
