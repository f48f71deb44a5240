/*
 * Frequency readout contract: MinFrequency and MaxFrequency bounds plus unindexed snapshot reads.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IFrequencyReadoutQuadPulsing
    {
        uint MinFrequency { get; }
        uint MaxFrequency { get; }

        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
