/*
 * Restores the match factory defaults in a single call that returns an int.
 */
namespace VFP.Forms.Configuration.Match
{
	public interface IMatchFactoryRestoreControl
	{
		int RestoreMatchFactoryDefaults();
	}
}
