/*
 * Sets and reads gain increase tracking as a multiplier and time pair, or the time alone.
 */
namespace VFP.Forms.Configuration.Pulsing
{
    public interface IGainIncreaseTracking
    {
        int SetGainIncreaseTracking(ushort multiplier, ushort time);
        int GetGainIncreaseTracking(out ushort multiplier, out ushort time);
        int SetGainIncreaseTrackingTime(ushort time);
        int GetGainIncreaseTrackingTime(out ushort time);
    }
}
