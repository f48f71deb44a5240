namespace VFP.Forms.Configuration.AutoStability
{
    /// <summary>
    /// Interface representing the Extended Auto Stability control for DAC output
    /// </summary>
    public interface IAutoStabilityExtendedMinusDAC : IAutoStability
    {
    }
}
