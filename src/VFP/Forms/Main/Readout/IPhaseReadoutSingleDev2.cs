/*
 * Phase readout contract: snapshot reads returning raw bytes, nothing else.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IPhaseReadoutSingleDev2
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
