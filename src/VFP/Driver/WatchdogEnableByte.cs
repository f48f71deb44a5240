namespace VFP.Driver
{
    /// <summary>
    /// Watchdog enable modes.
    /// </summary>
    public enum WatchdogEnableByte
    {
        /// <summary>
        /// WD DISABLED. The device will not declare faults when the communication timeout expires.
        /// </summary>
        Disabled = 0x00,

        /// <summary>
        /// WDS ENABLED. The device will declare WD_TIMEOUT faults if the communication timeout expires.
        /// </summary>
        Enabled = 0x01,
    }
}
