/*
 * Per-state phase angles as floats, taken from the output or from the tuning plane, plus the
 * active PhaseAngleMode.
 */
using VFP.Forms.Main.Input;

namespace VFP.Forms.Main.Readout
{
    public interface IPhaseReadoutSingleDualPulsingTuningPlane
    {
        PhaseAngleMode PhaseAngleReadingMode { get; }

        int GetOutputPhaseAngle(int state, out float angle);
        int GetTuningPlanePhaseAngle(int state, out float angle);
    }
}
