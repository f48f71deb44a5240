/*
 * Adds a fast mode, set and read as an unsigned value, to the steady-state threshold properties.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IModelBasedMultiLevelPulsingSteadyStateThresholdFast : IModelBasedMultiLevelPulsingSteadyStateThreshold
    {
        int SetModelBasedFastMode(uint mode);
        int GetModelBasedFastMode(out uint mode);
    }
}
