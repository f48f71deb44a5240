/*
 * Reads DC section ADC1 SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IDCSectionADC1
    {
        int GetSPIDCSectionADC1Data(ref byte[] data);
    }
}
