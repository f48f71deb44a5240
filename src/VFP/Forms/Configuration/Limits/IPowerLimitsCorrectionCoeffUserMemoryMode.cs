/*
 * Adds a ushort user limit memory mode to the correction coefficient contract.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsCorrectionCoeffUserMemoryMode : IPowerLimitsCorrectionCoeff
	{
		int SetUserLimitMemoryMode(ushort mode);
		int GetUserLimitMemoryMode(ref ushort mode);
	}
}
