namespace VFP.Forms.Technical.Fan
{
    /// <summary>
    /// One call per fan, giving either tach counts or RPM.
    /// </summary>
    public interface IFanSpeed
    {
        /// <summary>
        /// Gets the fan speeds (TachCuonts).
        /// </summary>
        /// <param name="FanNumber">The fan number.</param>
        /// <param name="FanData">The fan data.</param>
        /// <returns>The comm status</returns>
        int GetFanSpeedsTachCounts(byte FanNumber, ref ushort FanData);
        /// <summary>
        /// Gets the fan speeds (RPM).
        /// </summary>
        /// <param name="FanNumber">The fan number.</param>
        /// <param name="FanData">The fan data.</param>
        /// <returns>The comm status</returns>
        int GetFanSpeedsRPM(byte FanNumber, ref ushort FanData);
    }
}
