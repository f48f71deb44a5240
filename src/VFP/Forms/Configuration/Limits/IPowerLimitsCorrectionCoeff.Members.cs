/*
 * Extends IPowerLimits with a signed user power correction coefficient.
 */
namespace VFP.Forms.Configuration.Limits
{
	public interface IPowerLimitsCorrectionCoeff : IPowerLimits
	{
		int SetUserPowerCorrectionCoefficient(short coeff);
		int GetUserPowerCorrectionCoefficient(ref short coeff);
	}
}
