/*
 * Reads the FET phase angle for an int state as a float.
 */
namespace VFP.Forms.Technical.Measurement
{
    public interface IPhaseAngleFET
    {
        int GetPhaseAngleAtFETs(int state, out float angle);
    }
}
