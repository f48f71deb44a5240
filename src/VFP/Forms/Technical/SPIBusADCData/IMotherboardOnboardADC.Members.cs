/*
 * Reads motherboard onboard ADC SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IMotherboardOnboardADC
    {
        int GetSPIMotherboardOnboardADCData(ref byte[] data);
    }
}
