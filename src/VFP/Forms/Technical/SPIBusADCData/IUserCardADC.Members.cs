/*
 * Reads user card ADC SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IUserCardADC
    {
        int GetSPIUserCardADCData(ref byte[] data);
    }
}
