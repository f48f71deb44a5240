/*
 * Carries no members, so a class implementing it only gains this type.
 */
namespace VFP.Forms.Main.Readout
{
	public interface IExternalReadbackBias
	{
	}
}
