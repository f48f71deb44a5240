/*
 * Contract for picking a regulation mode from a byte-keyed name table and reading snapshot values.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface IRegulationMode
    {
        Dictionary<byte, string> RegulationModes { get; }
        int SetRegulationMode(byte mode);
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
