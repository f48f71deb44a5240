/*
 * Reads measurement onboard ADC SPI data into a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IMeasurementOnboardADC
    {
        int GetSPIMeasurementOnboardADCData(ref byte[] data);
    }
}
