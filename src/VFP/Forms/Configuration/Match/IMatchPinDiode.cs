/*
 * Sets and reads the match pin diode positions as a single byte.
 */
namespace VFP.Forms.Configuration.Match
{
	public interface IMatchPinDiode
	{
		int SetMatchPinDiodePositions(byte pin);
		int GetMatchPinDiodePositions(out byte pin);
	}
}
