/*
 * Declares one display method; the signature matches ILogging's and IStatisticsDisplay's.
 */
using System.Windows.Forms;

namespace VFP.Forms.Monitor
{
    interface IMonitor
    {
        void DisplayPowerAndFrequencyReadout();
    }
}
