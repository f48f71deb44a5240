/*
 * Unindexed snapshot reads together with MinFrequency and MaxFrequency for a frequency readout.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IFrequencyReadoutSingleDualPulsing
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);

        uint MinFrequency { get; }
        uint MaxFrequency { get; }
    }
}
