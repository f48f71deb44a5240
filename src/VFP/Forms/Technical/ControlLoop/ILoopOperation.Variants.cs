namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// Loop Operation interface
    /// </summary>
    public interface ILoopOperation
    {
        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int SetLoopControlMode(byte mode);

        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int GetLoopControlMode(ref ushort mode);
    }

    /// <summary>
    /// Loop Operation Technical Control interface
    /// </summary>
    public interface ILoopOperationCalibration
    {
        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int SetLoopControlMode(byte mode);

        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int GetLoopControlMode(ref ushort mode);

        /// <summary>
        /// Sets the Control Loop Minimum Value for DAC 1 and DAC 2 Control.
        /// </summary>
        /// <param name="memory">Values DAC1 and DAC2.</param>
        /// <param name="value">DAC Value.</param>
        /// <returns>The comm status</returns>
        int SetDACMinimumValue(ushort memory, ushort value);

        /// <summary>
        /// Sets the Control Loop Calibration Power Threshold.
        /// </summary>
        /// <param name="value">The Forward Power Control Loop Threshold.</param>
        /// <returns>The comm status</returns>
        int SetDACCalibrationPowerThreshold(ushort value);

        /// <summary>
        /// Starts the DAC minimum calibration process.
        /// </summary>
        /// <returns>The comm status</returns>
        int StartDACMinimumCalibrationProcess();

        /// <summary>
        /// Sets the Control Loop Calibration DAC Offset.
        /// </summary>
        /// <param name="value">The value of the DAC Offset.</param>
        /// <returns>The comm status</returns>
        int SetDACCalibrationOffset(ushort value);

        /// <summary>
        /// Gets the Control Loop Minimum Value for DAC1 and DAC2 Control.
        /// </summary>
        /// <param name="memory">Values DAC1 and DAC2.</param>
        /// <param name="value">DAC Value.</param>
        /// <returns>The comm status</returns>
        int GetDACMinimumValue(ushort memory, out ushort value);

        /// <summary>
        /// Gets The Control Loop Calibration Parameters.
        /// </summary>
        /// <param name="threshold">The threshold.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>The comm status</returns>
        int GetDACCalibrationParameters(out ushort threshold, out ushort offset);

        /// <summary>
        /// Gets the Control Loop Calibration Results
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="state">The state.</param>
        /// <returns>The comm status</returns>
        int GetDACCalibrationResult(out ushort value, out ushort state);
    }

    /// <summary>
    /// Loop Operation RFBias Drive interface
    /// </summary>
    public interface ILoopOperationRFBiasDrive
    {
        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int SetLoopControlMode(byte mode);

        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int GetLoopControlMode(ref ushort mode);

        /// <summary>
        /// Get the RF drive status.
        /// </summary>
        /// <param name="RfDriveStatus">The rf drive status.</param>
        /// <returns>The status</returns>
        int GetRFDriveStatus(ref ushort RfDriveStatus);

        /// <summary>
        /// Sets the RF drive status.
        /// </summary>
        /// <param name="RFDriveStatus">The drive status.</param>
        /// <returns>The status</returns>
        int SetRFDriveStatus(ushort RFDriveStatus);

        /// <summary>
        /// Gets the RF bias DAC cal values.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency);
        /// <summary>
        /// Sets the RF bias DAC cal values.
        /// </summary>
        /// <param name="Destination">The destination.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency);
    }

    /// <summary>
    /// Loop Operation RBias Drive Secondary Technical Control interface
    /// </summary>
    public interface ILoopOperationRFBiasSecondary 
        : ILoopOperationRFBiasDrive
    {
        /// <summary>
        /// Gets the RF bias DAC2 cal values.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency);
        /// <summary>
        /// Sets the RF bias DAC2 cal values.
        /// </summary>
        /// <param name="Destination">The destination.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency);
    }

    /// <summary>
    /// Send Only Loop Operation RFBias Drive Technical Control interface
    /// </summary>
    public interface ILoopOperationSendOnlyRFBiasDrive
    {
        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>The comm status</returns>
        int SetLoopControlMode(byte mode);

        /// <summary>
        /// Get the RF drive status.
        /// </summary>
        /// <param name="RfDriveStatus">The rf drive status.</param>
        /// <returns>The status</returns>
        int GetRFDriveStatus(ref ushort RfDriveStatus);

        /// <summary>
        /// Sets the RF drive status.
        /// </summary>
        /// <param name="RFDriveStatus">The drive status.</param>
        /// <returns>The status</returns>
        int SetRFDriveStatus(ushort RFDriveStatus);

        /// <summary>
        /// Gets the RF bias DAC cal values.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency);
        /// <summary>
        /// Sets the RF bias DAC cal values.
        /// </summary>
        /// <param name="Destination">The destination.</param>
        /// <param name="MinFrequency">The minimum frequency.</param>
        /// <param name="MaxFrequency">The maximum frequency.</param>
        /// <returns>The status</returns>
        int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency);
    }
}
