namespace VFP.Forms.Technical.DCSection
{
    /// <summary>
    /// Interface representing the DC Voltage Offset Calibration
    /// </summary>
    public interface IDCVoltageOffsetCalibration
    {
    }
}
