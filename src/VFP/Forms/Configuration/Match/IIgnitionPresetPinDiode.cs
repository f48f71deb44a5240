/*
 * Sets and reads the ignition preset pin diode positions as a single byte.
 */
namespace VFP.Forms.Configuration.Match
{
	public interface IIgnitionPresetPinDiode
	{
		int SetIgnitionPresetPinDiodePositions(byte pin);
		int GetIgnitionPresetPinDiodePositions(out byte pin);
	}
}
