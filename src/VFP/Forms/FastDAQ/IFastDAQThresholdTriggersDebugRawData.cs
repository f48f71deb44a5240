/*
 * Reads and writes the FastDAQ raw variables setting as one unsigned value.
 */
namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersDebugRawData
    {
        int GetFastDAQRawVariables(out uint value);
        int SetFastDAQRawVariables(uint value);
    }
}
