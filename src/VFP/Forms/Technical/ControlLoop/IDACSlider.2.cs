namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Interface representing the DAC Slider
    /// </summary>
    public interface IDACSlider
    {
    }
}
