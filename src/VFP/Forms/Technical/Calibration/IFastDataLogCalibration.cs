/*
 * Fast data log calibration: a time delay, an offset and a scale factor for voltage and again for
 * current, each written to a destination and read from a source. Scale factors are signed int,
 * while delays and offsets are uint.
 */
namespace VFP.Forms.Technical.Calibration
{
    public interface IFastDataLogCalibration
    {
        int SetFastDataLogCalVoltageTimeDelay(ushort destination, uint value);
        int SetFastDataLogCalCurrentTimeDelay(ushort destination, uint value);
        int SetFastDataLogCalVoltageOffset(ushort destination, uint value);
        int SetFastDataLogCalVoltageScaleFactor(ushort destination, int value);
        int SetFastDataLogCalCurrentOffset(ushort destination, uint value);
        int SetFastDataLogCalCurrentScaleFactor(ushort destination, int value);

        /// <summary>
        /// The getters mirror the setters in the same order and return through out parameters.
        /// </summary>
        int GetFastDataLogCalVoltageTimeDelay(ushort source, out uint value);
        int GetFastDataLogCalCurrentTimeDelay(ushort source, out uint value);
        int GetFastDataLogCalVoltageOffset(ushort source, out uint value);
        int GetFastDataLogCalVoltageScaleFactor(ushort source, out int value);
        int GetFastDataLogCalCurrentOffset(ushort source, out uint value);
        int GetFastDataLogCalCurrentScaleFactor(ushort source, out int value);
    }
}
