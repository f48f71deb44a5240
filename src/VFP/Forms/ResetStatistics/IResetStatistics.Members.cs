namespace VFP.Forms.ResetStatistics
{
    /// <summary>
    /// The reset statistics interface
    /// </summary>
    public interface IResetStatistics
    {
        /// <summary>
        /// Retrieves a system statistics.
        /// </summary>
        /// <param name="index">The index to retrieve.</param>
        /// <param name="lastIndex">Is set to the last allowable index.</param>
        /// <param name="value">The value of the statistic.</param>
        /// <param name="description">A description for the statistic.</param>
        /// <returns>The comm status</returns>
        int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description);

        /// <summary>
        /// Gets the system statistics count for the generator.
        /// </summary>
        /// <param name="statisticsCount">The system statistics count.</param>
        /// <returns>The comm status</returns>
        int GetSystemStatisticsCount(ref ushort statisticsCount);

        /// <summary>
        /// Resets the statistics of one unit
        /// </summary>
        /// <param name="index">The unit</param>
        /// <returns>The comm status</returns>
        int ResetStatistics(ushort index);
    }
}
