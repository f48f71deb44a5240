/*
 * Snapshot reads only; each value arrives as a raw byte array.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Readout
{
    public interface IOutputVoltageCurrentDualPulsingControl
    {
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
