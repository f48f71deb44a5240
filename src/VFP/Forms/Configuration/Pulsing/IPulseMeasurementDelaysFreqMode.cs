namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Frequency Measurement Delay Start and Frequency Measurement Delay End interface
    /// </summary>
    public interface IPulseMeasurementDelaysFreqMode
    {
    }
}
