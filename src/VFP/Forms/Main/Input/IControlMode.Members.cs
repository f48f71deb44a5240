/*
 * Contract for choosing a control mode from a byte-keyed name table, setting it and reading
 * snapshot values.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface IControlMode
    {
        Dictionary<byte, string> ControlModes { get; }
        int SetControlMode(byte mode);
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
