namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Interface representing the Recipe Editor window for Dual Level Pulsing with the Final Output option enabled
    /// </summary>
    public interface IEditRecipeDualPulsingFinalOutput
    {
    }
}
