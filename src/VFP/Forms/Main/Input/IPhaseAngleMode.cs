/*
 * Two phase-angle reading modes and a read-write property that selects one.
 */
namespace VFP.Forms.Main.Input
{
    public enum PhaseAngleMode { TuningPlane, Sensor };

    public interface IPhaseAngleMode
    {
        PhaseAngleMode PhaseAngleReadingMode { get; set; }
    }
}
