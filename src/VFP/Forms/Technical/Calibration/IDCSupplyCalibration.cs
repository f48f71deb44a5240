/*
 * Gain and offset calibration pairs for six DC supply quantities: the voltage and current
 * setpoints, their over-trip setpoints, and measured output voltage and current. Each quantity has
 * a setter that takes a destination and a getter that takes a source. Each getter returns both
 * values through out parameters.
 */
namespace VFP.Forms.Technical.Calibration
{
    public interface IDCSupplyCalibration
    {
        int SetDCSupplyVoltageSetpointCalibration(ushort destination, ushort gain, ushort offset);

        int SetDCSupplyOverVoltageTripSetpointCalibration(ushort destination, ushort gain, ushort offset);

        int SetDCSupplyCurrentSetpointCalibration(ushort destination, ushort gain, ushort offset);

        int SetDCSupplyOverCurrentTripSetpointCalibration(ushort destination, ushort gain, ushort offset);

        int SetDCSupplyMeasuredOutputVoltageCalibration(ushort destination, ushort gain, ushort offset);

        int SetDCSupplyMeasuredOutputCurrentCalibration(ushort destination, ushort gain, ushort offset);

        /// <summary>
        /// The getters mirror the setters above in the same order, one per calibrated quantity.
        /// </summary>
        int GetDCSupplyVoltageSetpointCalibration(ushort source, out ushort gain, out ushort offset);

        int GetDCSupplyOverVoltageTripSetpointCalibration(ushort source, out ushort gain, out ushort offset);

        int GetDCSupplyCurrentSetpointCalibration(ushort source, out ushort gain, out ushort offset);

        int GetDCSupplyOverCurrentTripSetpointCalibration(ushort source, out ushort gain, out ushort offset);

        int GetDCSupplyMeasuredOutputVoltageCalibration(ushort source, out ushort gain, out ushort offset);

        int GetDCSupplyMeasuredOutputCurrentCalibration(ushort source, out ushort gain, out ushort offset);
    }
}
