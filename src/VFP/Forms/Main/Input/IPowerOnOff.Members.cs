/*
 * Contract to switch the output on or off and read snapshot values.
 */
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
    public interface IPowerOnOff
    {
        int On();
        int Off();
        bool GetSnapshotValue(SnapshotVars variableName, out byte[] value);
    }
}
