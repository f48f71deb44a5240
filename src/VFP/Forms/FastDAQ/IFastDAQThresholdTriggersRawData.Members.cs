/*
 * Adds the same raw variables pair to IFastDAQThresholdTriggers, without the debug members.
 */
using System.Windows.Forms;

namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersRawData : IFastDAQThresholdTriggers
    {
        int SetFastDAQRawVariables(uint value);
        int GetFastDAQRawVariables(out uint value);
    }
}
