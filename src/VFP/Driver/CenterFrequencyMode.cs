namespace VFP.Driver
{
    /// <summary>
    /// Where the center frequency of the dual level pulsing tuning comes from.
    /// </summary>
    public enum CenterFrequencyMode
    {
        /// <summary>
        /// The frequency configuration settings.
        /// </summary>
        FrequencyConfigurationSettings,
    }
}
