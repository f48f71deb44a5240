/*
 * Reads buck ADC25 SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IBuckADC25
    {
        int GetSPIBuckADC25Data(ref byte[] data);
    }
}
