/*
 * Declares getters and setters for the minimum and maximum model-based gain; the getters return a
 * status and pass the value out.
 */
namespace VFP.Forms.Configuration.Frequency
{
    public interface IModelBasedMultiLevelPulsing
    {
        int GetMultiLevelPulsingModelBasedGainMinimum(out uint value);
        int GetMultiLevelPulsingModelBasedGainMaximum(out uint value);

        int SetMultiLevelPulsingModelBasedGainMinimum(uint value);
        int SetMultiLevelPulsingModelBasedGainMaximum(uint value);
    }
}
