/*
 * Same as IUserCardDCBiasInput except that gain is an unsigned ushort, while offset stays a signed
 * short.
 */
namespace VFP.Forms.Technical.UserCard
{
    public interface IUserCardDCBiasInputUnsignedGain
    {
        int GetSPIMotherboardOnboardADCData(ref byte[] data);
        int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset);
        int GetUserCardDCBiasInputGainOffset(ushort source, ref ushort gain, ref short offset);
    }
}
