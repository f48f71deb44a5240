/*
 * Reads motherboard onboard ADC bytes and sets or reads the setpoint input gain and offset, both
 * as signed shorts.
 */
namespace VFP.Forms.Technical.UserCard
{
    public partial interface IUserCardSetpointInput
    {
        int GetSPIMotherboardOnboardADCData(ref byte[] data);
        int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset);
        int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset);
    }
}
