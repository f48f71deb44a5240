/*
 * Sets and reads the minimum, maximum and inflection measurement delays together in one call.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseMeasurementDelays
	{
		int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection);
		int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection);
	}
}
