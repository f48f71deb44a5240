/*
 * Phase readout contract exposing only a snapshot read per variable.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPhaseReadoutSingleDualPulsing
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
