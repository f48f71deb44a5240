/*
 * Declares one parameterless void member, ResetCommunicationLog, which the device class
 * implements.
 */
namespace VFP.Forms.DataLogging
{
    interface ICommunicationLogging
    {
        void ResetCommunicationLog();
    }
}
