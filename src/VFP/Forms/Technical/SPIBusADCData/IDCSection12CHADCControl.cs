/*
 * Reads DC section 12CH SPI ADC data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IDCSection12CHADCControl
    {
        int GetSPIDCSection12CHADCData(ref byte[] data);
    }
}
