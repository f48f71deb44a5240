/*
 * Sets and reads the IMD filter frequency as a ushort.
 */
namespace VFP.Forms.Configuration.IMD
{
	public interface IIMDControl
	{
		int SetIMDFilterFrequency(ushort frequency);
		int GetIMDFilterFrequency(ref ushort frequency);
	}
}
