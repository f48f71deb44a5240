/*
 * Sets or reads a DAC value per device and channel, and the forward power gain and offset by
 * destination or source.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IForwardPowerDAC
    {
        int SetDACState(byte device, byte channel, ushort value);
        int GetDACState(byte device, byte channel, ref ushort value);
        int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset);
        int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset);
    }
}
