/*
 * Per-state regulation mode contract: both the setter and the snapshot read take a state index
 * first.
 */
using System.Collections.Generic;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface IRegulationModeMLP
    {
        Dictionary<byte, string> RegulationModes { get; }
        int SetRegulationMode(int state, byte mode);
        bool GetStateSnapshotValue(int state, SnapshotVars variable, out byte[] value);
    }
}
