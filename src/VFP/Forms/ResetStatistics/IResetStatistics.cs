/*
 * Declares a uint getter through out and a parameterless reset.
 */
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.ResetStatistics
{
    interface IResetStatistics
    {
        int GetStatisticsReset(out uint ret);
        int ResetStatistics();
    }
}
