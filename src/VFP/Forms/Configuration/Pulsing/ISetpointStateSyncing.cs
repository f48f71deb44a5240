/*
 * Sets and reads setpoint state syncing as a 16-bit value.
 */
namespace VFP.Forms.Configuration.Pulsing
{
    public interface ISetpointStateSyncing
    {
        int SetSetpointStateSyncing(ushort mode);
        int GetSetpointStateSyncing(out ushort enabled);
    }
}
