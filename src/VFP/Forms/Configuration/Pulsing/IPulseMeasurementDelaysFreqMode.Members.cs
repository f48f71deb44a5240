/*
 * Works like IPulseMeasurementDelays, but each set of three delays is keyed by a ushort mode.
 */
namespace VFP.Forms.Configuration.Pulsing
{
	public interface IPulseMeasurementDelaysFreqMode
	{
		int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection);
		int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection);
	}
}
