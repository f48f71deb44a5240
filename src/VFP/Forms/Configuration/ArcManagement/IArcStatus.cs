/*
 * Carries no members, so a class implementing it only gains this type.
 */
namespace VFP.Forms.Configuration.ArcManagement
{
	public interface IArcStatus
	{
	}
}
