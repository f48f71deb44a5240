/*
 * Reads forward and reflected I/Q values as ints in three forms: uncorrected voltage, corrected
 * voltage and corrected power. Each getter fills four ref parameters.
 */
namespace VFP.Forms.Technical.Measurement
{
    public interface IMeasurementData
    {
        int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
        int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
        int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI);
    }
}
