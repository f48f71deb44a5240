/*
 * Declares no members; Device_7434687_B00 implements it only as a type tag.
 */
namespace VFP.Forms.Technical.DCSection
{
	public interface IDCVoltageCurrent
	{
	}
}
