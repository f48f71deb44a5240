namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Members of a data logging item, for the generator classes that import it with using static.
    /// </summary>
    public static class DataLoggingItem
    {
    }
}
