namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Interface to Get/Set Device Channel Values using Control App Protocol via the ControlHandler.Base Interface
    /// </summary>
    public interface IDACSlider
    {
        /// <summary>
        /// device and channel select the DAC output; value is the raw DAC word.
        /// </summary>
        int SetDACState(byte device, byte channel, ushort value);

        int GetDACState(byte device, byte channel, ref ushort value);
    }
}
