namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// State in which the device left its last DAC minimum calibration, as returned by
    /// ILoopOperationCalibration.GetDACCalibrationResult.
    /// </summary>
    public enum DACCalibratorResultStatus : ushort
    {
        /// <summary>
        /// The calibration ran to its end and its result is valid.
        /// </summary>
        Completed = 2
    }
}
