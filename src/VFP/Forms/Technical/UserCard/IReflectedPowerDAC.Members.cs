/*
 * Sets or reads a DAC value per device and channel, and the reflected power gain and offset by
 * destination or source.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IReflectedPowerDAC
    {
        int SetDACState(byte device, byte channel, ushort value);
        int GetDACState(byte device, byte channel, ref ushort value);
        int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset);
        int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset);
    }
}
