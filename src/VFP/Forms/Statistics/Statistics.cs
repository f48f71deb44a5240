/*
 * Declares a readout display and recalculation contract, plus an interface with two parameterless
 * int getters.
 */
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.Statistics
{
    interface IStatisticsDisplay
    {
        void DisplayPowerAndFrequencyReadout();

        int CalculateRecalculateParameters();
    }

    interface IStatisticsParametersDualPulsingTimeWindow
    {
        int GetFID_mri();

        int GetFID_mvi_scaled_by_100();
    }

}
