/*
 * Per-state snapshot reads plus get-only MinFrequency and MaxFrequency for a frequency readout.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IFrequencyReadoutMLP
    {
        bool GetStateSnapshotValue(int state, SnapshotVars variable, out byte[] value);

        uint MinFrequency { get; }
        uint MaxFrequency { get; }
    }
}
