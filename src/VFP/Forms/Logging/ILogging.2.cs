/*
 * Declares a readout display method and a getter that returns a FluentLogFrameFactory.
 */
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.Logging
{
    interface ILogging
    {
        void DisplayPowerAndFrequencyReadout();

        FluentLogFrameFactory GetMultiLoggingBuilder();
    }
}
