namespace VFP.Forms.Technical.Fan
{
    /// <summary>
    /// fanSelection picks the fans; Enabled applies the same state to all of them.
    /// </summary>
    public interface IFanOperation4
    {
        /// <summary>
        /// Selects which fans will change state.
        /// </summary>
        /// <param name="fanSelection">The fan selection.</param>
        /// <param name="Enabled">Set to true to enable the fan.</param>
        /// <returns>The comm status</returns>
        int SetFansEnabled(ushort fanSelection, bool Enabled);
    }
}
