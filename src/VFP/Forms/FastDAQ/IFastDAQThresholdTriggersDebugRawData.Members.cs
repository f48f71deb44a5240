/*
 * Adds a uint raw variables set/get pair with an out getter to IFastDAQThresholdTriggersDebug.
 */
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersDebugRawData : IFastDAQThresholdTriggersDebug
    {
        int SetFastDAQRawVariables(uint value);
        int GetFastDAQRawVariables(out uint value);
    }
}
