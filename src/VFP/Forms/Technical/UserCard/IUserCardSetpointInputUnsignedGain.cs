/*
 * Setpoint input form with an unsigned ushort gain and a signed short offset, alongside the same
 * motherboard ADC read.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IUserCardSetpointInputUnsignedGain
    {
        int GetSPIMotherboardOnboardADCData(ref byte[] data);
        int SetUserCardSetpointInputGainOffset(ushort destination, ushort gain, short offset);
        int GetUserCardSetpointInputGainOffset(ushort source, ref ushort gain, ref short offset);
    }
}
