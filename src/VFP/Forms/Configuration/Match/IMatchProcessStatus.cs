/*
 * Reads the match process status as a byte array; the signature does not fix its length.
 */
namespace VFP.Forms.Configuration.Match
{
	public interface IMatchProcessStatus
	{
		int GetMatchProcessStatus(out byte[] status);
	}
}
