namespace VFP.Forms.Technical.Pulsing
{
    /// <summary>
    /// Interface representing the Measurement Delay Time for the Dual Level Pilsing mode
    /// </summary>
    public interface IMeasurementDelayTimeDualPulsing
    {
    }
}
