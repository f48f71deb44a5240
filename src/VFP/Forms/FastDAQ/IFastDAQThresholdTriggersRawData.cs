/*
 * Writes and reads the FastDAQ raw variables value, declaring the same two methods as the debug
 * raw-data interface.
 */
namespace VFP.Forms.FastDAQ
{
    public interface IFastDAQThresholdTriggersRawData
    {
        int SetFastDAQRawVariables(uint value);
        int GetFastDAQRawVariables(out uint value);
    }
}
