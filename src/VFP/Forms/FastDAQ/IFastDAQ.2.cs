/*
 * Offers three overloads that fetch fast data-acquisition samples. Each takes the same rate,
 * sample count, start offset, sample period and trigger settings, and returns a status plus an
 * error code through out. They differ in how channels are chosen: a leading requestedSectors
 * value, a trailing varSelection value, or an array of FastDAQVariable objects.
 */
namespace VFP.Forms.FastDAQ
{
    /// <summary>
    /// Interface for Fast DAQ
    /// </summary>
    public interface IFastDAQ
    {
        int GetFastDAQData(ushort requestedSectors, int requestedRate, int requestedSamples, uint startOffset, uint samplePeriod, SampleTriggerMode triggerMode, uint triggerLevel, TriggerSlope triggerslope, uint triggerChannel, uint triggerFrequency, out uint error);
        int GetFastDAQData(int rate, int samples, uint startOffset, uint samplePeriod, SampleTriggerMode triggerMode, uint triggerLevel, TriggerSlope triggerSlope, uint triggerChannel, uint triggerFrequency, uint varSelection, out uint error);
        int GetFastDAQData(FastDAQVariable[] vars, int rate, int samples, uint startOffset, uint samplePeriod, SampleTriggerMode triggerMode, uint triggerLevel, TriggerSlope triggerslope, uint triggerChannel, uint triggerFrequency, out uint error);
    }
}
