/*
 * Snapshot reads plus the medium frequency range, returned through out parameters.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IFrequencyReadoutDev2
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
        int GetMediumFrequencyRange(out uint minimum, out uint maximum);
    }
}
