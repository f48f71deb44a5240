namespace VFP.Forms.DataLogging
{
    /// <summary>
    /// Interface representing a type of logging event.
    /// </summary>
    public interface ILoggingEvent
    {
    }
}
