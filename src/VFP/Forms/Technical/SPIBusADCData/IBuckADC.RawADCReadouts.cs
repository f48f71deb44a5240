/*
 * Three raw SPI ADC readouts, for buck, main boost and RFC board, each filling a ref byte array.
 */
namespace VFP.Forms.Technical.SPIBusADCData
{
    public interface IBuckADC
    {
        int GetSPIBuckADCData(ref byte[] data);
    }

    public interface IMainBoostADC
    {
        int GetSPIMainBoostADCData(ref byte[] data);
    }

    public interface IRFCBoardADCControl
    {
        int GetSPIRFCBoardADCData(ref byte[] data);
    }
}
