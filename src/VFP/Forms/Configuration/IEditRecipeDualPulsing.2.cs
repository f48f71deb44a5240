namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Interface representing the Recipe Editor window for Dual Level Pulsing
    /// </summary>
    public interface IEditRecipeDualPulsing
    {
    }
}
