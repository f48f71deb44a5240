namespace VFP.Forms.Configuration.CEX
{
    /// <summary>
    /// Interface representing the CEX Brick control
    /// </summary>
    public interface ICexControl : IBase
    {
        /// <summary>
        /// Restores the factory default for the Phase select
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultPhase();
        /// <summary>
        /// Restores the factory default for the Ratio select
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultRatio();
        /// <summary>
        /// Restores the factory default for the Both (Phase and Ratio) select
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultBoth();
    }
}
