/*
 * Sets and reads a gain increase tracking multiplier and time together.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IGainIncreaseTracking
	{
		int SetGainIncreaseTracking(ushort multiplier, ushort time);
		int GetGainIncreaseTracking(out ushort multiplier, out ushort time);
	}
}
