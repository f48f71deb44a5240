namespace VFP.Forms.Configuration.IMD
{
    /// <summary>
    /// Interface representing the IMD Autotune controls
    /// </summary>
    public interface IIMDControl : IBase
    {
        /// <summary>
        /// Performs an IMD Autotune operation.
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int PerformIMDAutotune(int targetIMD);

    }
}
