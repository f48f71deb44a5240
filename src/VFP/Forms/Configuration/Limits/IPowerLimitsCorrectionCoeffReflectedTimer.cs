/*
 * Adds a ushort reflected fault threshold and a uint reflected fault timeout to the correction
 * coefficient contract. Both are read back through ref.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsCorrectionCoeffReflectedTimer : IPowerLimitsCorrectionCoeff
	{
		int GetReflectedFaultThreshold(ref ushort FaultThreshold);
		int GetReflectedFaultTimeout(ref uint FaultTimeout);

		int SetReflectedFaultThreshold(ushort FaultThreshold);
		int SetReflectedFaultTimeout(uint FaultTimeout);
	}
}
