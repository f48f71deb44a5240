namespace VFP.Forms.Technical.Fan
{
    /// <summary>
    /// Interface to control the fan operation on a single fan (not multiple fans) 
    /// and interfaces to get the fan RPM or tachometer counts
    /// </summary>
    public interface IFanSpeedAndOperationSingle
    {
        /// <summary>
        /// For a single fan only, so no selection argument is needed.
        /// </summary>
        int SetFanEnabled(bool Enabled);

        int GetFanSpeedTachCounts(ref ushort FanData);

        int GetFanSpeedRPM(ref ushort FanData);
    }
}
