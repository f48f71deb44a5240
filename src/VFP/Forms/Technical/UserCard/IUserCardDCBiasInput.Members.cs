/*
 * Reads motherboard onboard ADC bytes and sets or reads the DC bias input gain and offset as
 * signed shorts.
 */
namespace VFP.Forms.Technical.UserCard
{
    public partial interface IUserCardDCBiasInput
    {
        int GetSPIMotherboardOnboardADCData(ref byte[] data);
        int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset);
        int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset);
    }
}
