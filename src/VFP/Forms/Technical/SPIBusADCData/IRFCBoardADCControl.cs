namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Interface representing the RFC Board ADC data
    /// </summary>
    public interface IRFCBoardADCControl
    {
    }
}
