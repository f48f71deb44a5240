/*
 * Declares two parameterless void display members that the device class implements.
 */
namespace VFP.Forms.DataLogging
{
    interface IInternalLogging
    {
        void DisplayStatistics();
        void DisplayFirmwareVersions();
    }
}
