/*
 * Sets or reads a DAC value per device and channel, and the delivered power gain and offset by
 * destination or source.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IDeliveredPowerDAC
    {
        int SetDACState(byte device, byte channel, ushort value);
        int GetDACState(byte device, byte channel, ref ushort value);
        int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset);
        int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset);
    }
}
