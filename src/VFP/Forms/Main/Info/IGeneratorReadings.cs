/*
 * Memberless interface that Device_7434687_B00 lists among the many it implements.
 */
namespace VFP.Forms.Main.Info
{
	public interface IGeneratorReadings
	{
	}
}
