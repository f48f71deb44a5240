/*
 * Declares no members; Device_7434687_B00 implements it only as a type tag.
 */
namespace VFP.Forms.AutoRun
{
	public interface IAutoRun
	{
	}
}
