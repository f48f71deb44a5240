namespace VFP.Forms.Configuration.RTC
{
    /// <summary>
    /// Interface representing the Real Time Clock
    /// </summary>
    public interface IRealTimeClock : IBase
    {
        /// <summary>
        /// Restores the factory default time from the host PC
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefault();
        /// <summary>
        /// Sets the hours, minutes, and seconds in a single message.
        /// </summary>
        /// <param name="hours">hours to be set in the RTC</param>
        /// <param name="minutes">minutes to be set in the RTC</param>
        /// <param name="seconds">seconds to be set in the RTC</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetTime(byte hours, byte minutes, byte seconds);
        /// <summary>
        /// Gets the time in the RTC
        /// </summary>
        /// <param name="hours">hours</param>
        /// <param name="minutes">minutes</param>
        /// <param name="seconds">seconds</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetTime(ref byte hours, ref byte minutes, ref byte seconds);
    }
}
