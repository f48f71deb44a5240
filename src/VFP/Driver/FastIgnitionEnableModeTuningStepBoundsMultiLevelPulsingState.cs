/*
 * Numbers four settings groups, 0 to 3, for steady state, pre-ignition, ignition and
 * post-ignition.
 */
namespace VFP.Driver
{
    public enum FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingState
    {
        SteadyStateSettings = 0x00,
        PreIgnitionSettings = 0x01,
        IgnitionSettings = 0x02,
        PostIgnitionSettings = 0x03
    }


}
