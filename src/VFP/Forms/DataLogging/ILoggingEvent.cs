/*
 * Declares LogEvents, a parameterless member that returns an int.
 */
namespace VFP.Forms.DataLogging
{
    interface ILoggingEvent
    {
        int LogEvents();
    }
}
