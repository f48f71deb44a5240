/*
 * Holds the dual level pulsing tuning parameters and gives them known starting values through
 * Reset, which the constructor also calls.
 */
namespace VFP.Driver
{
    /// <summary>
    /// Stores Dual Level Pulsing tuning mode (fixed / variable / scan) parameters.
    /// </summary>
    public partial class TuningParametersDualLevelPulsing
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public TuningParametersDualLevelPulsing()
        {
            // Calling Reset here makes a newly constructed instance identical to one that has just
            // been reset.
            Reset();
        }

        /// <summary>
        /// Resets all properties to 0.
        /// </summary>
        public void Reset()
        {
            FrequencyGain = 0;
            FrequencyStep = 0;
            FrequencyMinimum = 0;
            FrequencyMaximum = 0;
            FrequencyReflectedThreshold = 0;
            FrequencyTolerenceLock = 0;
            FrequencyStepIteration = 0;
            // The only nonzero numeric default: after Reset this reads 400, while every other
            // numeric field reads 0.
            OutITuneStepThreshold = 400;
            FixedFrequency = 0;
            FrequencyMaskTime = 0;

            GammaThreshold = 0;

            FrequencyThresholdMaskTime = 0;

            FrequencyCenter = 0;
            // Reset returns the centre frequency mode to FrequencyConfigurationSettings rather
            // than to a numeric zero.
            CenterFrequencyMode = CenterFrequencyMode.FrequencyConfigurationSettings;
            FrequencyGainMask = 0;
            SweepAvgWindow = 0;
            ImpedenceMatchEnable = 0;
        }
    }
}
