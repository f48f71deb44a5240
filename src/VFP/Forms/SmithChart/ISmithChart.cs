/*
 * Declares one parameterless display method for the Smith chart contract.
 */
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.SmithChart
{
    interface ISmithChart
    {
        void DisplayPowerAndFrequencyReadoutState();
    }
}
