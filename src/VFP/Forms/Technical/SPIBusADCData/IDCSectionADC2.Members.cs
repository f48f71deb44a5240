/*
 * Reads DC section ADC2 SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IDCSectionADC2
    {
        int GetSPIDCSectionADC2Data(ref byte[] data);
    }
}
