namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Interface representing the Data Logging interface
    /// </summary>
    public interface IInternalLoggingWithStatus
    {
    }
}
