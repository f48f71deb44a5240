/*
 * Waveform view choices and ramp modes for the waveform builder.
 */
namespace VFP.Forms.WaveformBuilder
{
    public enum WaveformView
    {
        Power,
        Frequency
    };

    public enum RampMode
    {
        None,
        WattsPerSecond,
        Timed
    }
}
