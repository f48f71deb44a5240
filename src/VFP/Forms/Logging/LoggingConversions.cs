namespace VFP.Forms.Logging
{
    /// <summary>
    /// Conversions of logged values, for the generator classes that import them with using static.
    /// </summary>
    public static class LoggingConversions
    {
    }
}
