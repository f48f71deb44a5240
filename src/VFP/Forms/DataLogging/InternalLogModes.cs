namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Capture modes of the device's internal data logger, as the device numbers them.
    /// </summary>
    public enum InternalLogModes : uint
    {
        Off = 0,
        Standard = 1,
        AutoLogging = 2,
        SingleEvent = 3
    }
}
