/*
 * Offers IMeasurementData's three I/Q readings, each with a leading adc byte; the ref order stays
 * reflected Q, reflected I, forward Q, forward I.
 */
namespace VFP.Forms.Technical.Measurement
{
    public interface IMeasurementDataADC
    {
        int GetUncorrectedVoltageMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
        int GetCorrectedVoltageMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
        int GetCorrectedPowerMeasurementData(byte adc, ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
    }
}
