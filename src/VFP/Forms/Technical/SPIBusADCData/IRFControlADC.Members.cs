/*
 * Reads RF control ADC SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IRFControlADC
    {
        int GetSPIRFControlADCData(ref byte[] data);
    }
}
