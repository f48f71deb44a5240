namespace VFP.Forms.Configuration.RestoreDefaults
{
    /// <summary>
    /// Interface representing the restore of the factory default configuration
    /// </summary>
    public interface IConfigurationRestoreDefaults
    {
        /// <summary>
        /// Restores the factory defaults; 0 if successful
        /// </summary>
        int RestoreFactoryDefaults();
    }
}
