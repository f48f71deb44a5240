namespace VFP.Forms.Common
{
    /// <summary>
    /// Colour an LED indicator shows in its ON state.
    /// </summary>
    public enum LEDColor
    {
        Green,
        Orange
    }
}
