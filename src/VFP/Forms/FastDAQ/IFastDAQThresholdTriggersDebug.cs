/*
 * Extends the threshold-trigger interface with a read of the FastDAQ raw variables value.
 */
namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersDebug : IFastDAQThresholdTriggers
    {
        int GetFastDAQRawVariables(out uint value);
    }
}
