/*
 * Works like IPulseMeasurementDelays, but each set of three delays is keyed by an int state.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseMeasurementDelaysMLP
	{
		int SetPulsingMeasurementDelays(int state, ushort minimum, ushort maximum, ushort inflection);
		int GetPulsingMeasurementDelays(int state, out ushort minimum, out ushort maximum, out ushort inflection);
	}
}
