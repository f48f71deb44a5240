/*
 * Exposes four unsigned model parameters, two time slopes and two step sizes, as read-write
 * properties.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IModelBasedMultiLevelPulsingSteadyStateThreshold
    {
        uint MModelTimeSlopeFrequency { get; set; }
        uint MModelTimeSlopeGain { get; set; }
        uint MModelFrequencyStepSize { get; set; }
        uint MModelGainStepSize { get; set; }
    }
}
