/*
 * Contract for setting a medium frequency, querying its minimum and maximum, and reading snapshot
 * values.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface IMediumFrequencyInput
    {
        int SetMediumFrequency(uint frequency);
        int GetMediumFrequencyRange(out uint minimum, out uint maximum);
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
