/*
 * Wraps individual device commands as methods. Each method builds an AEBusCmdData from a command
 * byte, sometimes a SubCommand, and a payload written field by field in call order, then sends it
 * with Comm.Execute(..., true) and returns that int status unchanged. Getters return at once on
 * any nonzero status; only on zero do they decode ReceivedData at fixed byte offsets with
 * BitConverter, or copy it out as bytes or as a trimmed string. Many commands take a pulse state,
 * which the caller passes as an int and which is written as a ushort followed by a zero ushort
 * before any further fields. A few methods also store what they set or read in the shared
 * properties PulseStateCount, MaxPower, ReflectedPowerLimit, MaxExternalLimit and
 * PulseMasterSlaveMode, which keep their old values when the exchange fails.
 */
using AECommLibrary;
using System;
using System.Text;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7436040_A00 : AEDevice,
    Forms.Main.IMLPMainControlGroup,
    Forms.Main.Input.IMLPStateCount,
    Forms.Main.Input.IPowerOnOff,
    Forms.Main.Input.IControlMode,
    Forms.Main.Input.IRegulationModeMLP,
    Forms.Main.Input.ISetpointMLP,
    Forms.Main.Readout.IPowerReadoutMLP,
    Forms.Main.Readout.IFrequencyReadoutMLP,
    Forms.Main.Readout.IExternalReadbackBias,
    Forms.Main.Info.IUnitInfo,
    Forms.Main.Info.IFenneRo,
    Forms.Main.Info.IProcessStatus,
    Forms.Main.Info.IGeneratorReadings,
    Forms.Main.Info.IFaultsWarnings,
    Forms.Configuration.IMLPDevice,
    Forms.Configuration.Frequency.IFrequencyBasicMLP,
    Forms.Configuration.Frequency.ITuningParametersMLP,
    Forms.Configuration.Frequency.ITuningStartModeMLP,
    Forms.Configuration.Frequency.IFrequencySkipMLP,
    Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
    Forms.Configuration.Frequency.IModelBasedMLPDirection,
    Forms.Configuration.Frequency.IModelBasedMLP,
    Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
    Forms.Configuration.Pulsing.IPulsingParametersMLP,
    Forms.Configuration.Pulsing.IPulseMeasurementDelaysMLP,
    Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
    Forms.Configuration.Pulsing.IPowerEdgeParametersMLP,
    Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
    Forms.Configuration.Pulsing.IRAIEParameters,
    Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
    Forms.Configuration.Limits.IPowerLimits,
    Forms.Configuration.Limits.IPowerLimitsMinusExternal,
    Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
    Forms.Configuration.ArcManagement.IArcStatus,
    Forms.Configuration.SerialPort.ISerialPort,
    Forms.Configuration.Network.INetwork,
    Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    Forms.Configuration.UserCard.IUserCardLowScale,
    Forms.Configuration.UserCard.IUserCardConfiguration,
    Forms.Configuration.CEX.ICexControl,
    Forms.Configuration.RTC.IRealTimeClock,
    Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
    Forms.Configuration.Watchdog.IWatchdog,
    Forms.Configuration.IMD.IIMDControl,
    Forms.Configuration.PIN.IPINReadOnly,
    Forms.Configuration.PIN.IExtendedPINReadOnly,
    Forms.Technical.PIN.ITemporaryPINEdit,
    Forms.Technical.PIN.IPINEdit,
    Forms.Technical.PIN.IExtendedTemporaryPINEdit,
    Forms.Technical.PIN.IExtendedPINEdit,
    Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
    Forms.Technical.Fan.IFanOperation4,
    Forms.Technical.Fan.IFanSpeed4SingleCommand,
    Forms.Technical.Fan.IFanSmokeDetector2,
    Forms.Technical.DCSection.IACLine3Phase,
    Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
    Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
    Forms.Technical.CEX.IPhaseOffsetCalibration,
    Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
    Forms.Technical.CEX.IOutputPhaseCalibrationValue,
    Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
    Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
    Forms.Technical.ControlLoop.IDACSlider,
    Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    Forms.Technical.SPIBusADCData.IUserCardADC,
    Forms.Technical.SPIBusADCData.IDCSectionADC2,
    Forms.Technical.SPIBusADCData.IDCSectionADC1,
    Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
    Forms.Technical.Measurement.IMeasurementData,
    Forms.Technical.Measurement.IMeasurementCorrectionFactors,
    Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
    Forms.Technical.MaskedFaults.IMaskedFaultsNV,
    Forms.Technical.DMA.IRegisterEditor32BitMLP,
    Forms.Technical.DMA.IZynqRegisterSection,
    Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
    Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
    Forms.Technical.Thermistor.IAirFlowCFM,
    Forms.Technical.Thermistor.IThermistorDeltaTemperature,
    Forms.Technical.Thermistor.IThermistorResistanceCorrection,
    Forms.EEPROM.IEEPROMDigitalSignature,
    Forms.EEPROM.IEEPROM,
    Forms.Logging.IMLPLogging,
    Forms.Logging.ILogging,
    Forms.SmithChart.ISmithChartMLP,
    Forms.Statistics.IStatisticsDisplay,
    Forms.Monitor.IMonitorMLP,
    Forms.Monitor.IMonitor,
    Forms.DataLogging.IDataLogging,
    Forms.DataLogging.IInternalLoggingWithStatus,
    Forms.DataLogging.IInternalLogging,
    Forms.DataLogging.ILoggingEvent,
    Forms.DataLogging.ICommunicationLogging,
    Forms.DataLogging.ICustomerInternalDataLogging,
    Forms.SweepLog.ISweepLogWithPSync,
    Forms.SweepLog.ISweepLog,
    Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
    Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
    Forms.FastDAQ.IFastDAQThresholdTriggers,
    Forms.FastDAQ.IFastDAQ,
    Forms.FastDAQ.IFastDAQThresholdStateTriggers,
    Forms.ResetStatistics.IResetStatistics,
    Forms.ConfigFileEditor.IConfigFile
    {
        #region IMLPStateCount Members


        #endregion IMLPStateCount Members

        #region IInternalDataLoggingCustomer Members

        // Forwards to the virtual SetInternalDataLoggingCaptureModeCustomer, so a subclass that
        // overrides that method also changes what this one sends.
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            // Command 0x76 with sub-command 0x78 is shared by the capture-mode, time-base and
            // reset methods below. The leading ushort picks the operation (0 here, 1 for time
            // base, 2 for reset), and a uint value follows, giving a six-byte payload in every
            // case.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x78;
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUInt(mode);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        // Same six-byte layout as the capture-mode write, but with selector 1 in the leading
        // ushort and the time base as the uint.
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x78;
            aeBusCmdData.WriteUShort(1);
            aeBusCmdData.WriteUInt(timeBase);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        // Uses selector 2 and writes a zero uint, so the reset request has the same six-byte
        // layout as the mode and time-base writes.
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x78;
            aeBusCmdData.WriteUShort(2);
            aeBusCmdData.WriteUInt(0);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion IInternalDataLoggingCustomer Members

        #region IFaultLogCustomer Members

        // Sends sub-command 0x7B with a single zero ushort, a two-byte payload. Nothing cached in
        // this object is cleared; only the device-side log is addressed.
        public virtual int ResetFaultLog()
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x7B;
            aeBusCmdData.WriteUShort(0);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion IFaultLogCustomer Members

        #region ITuningStartModeMLP Members

        // The int state is cast to ushort without a range check, so a value such as -1 is sent as
        // 65535. The payload is state, a zero ushort and the mode, six bytes in all.
        public virtual int SetTuningStartMode(int state, ushort mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x7C;
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(mode);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion ITuningStartModeMLP Members

        #region IPulsingParametersMLP Members

        // The payload is just the two-byte time with no state or selector prefix. Sub-command 0x7E
        // here is distinct from command byte 0x7E used by ResetStatistics.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x7E;
            aeBusCmdData.WriteUShort(time);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        // Sends a uint frequency followed by a ushort duty under sub-command 0x7F, a six-byte
        // payload with no leading selector.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x7F;
            aeBusCmdData.WriteUInt(frequency);
            aeBusCmdData.WriteUShort(duty);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        // Uses the same sub-command 0x7F as the plain combo, but prefixes a ushort 2. The payload
        // grows to eight bytes (2 + 4 + 2), and the device tells the two forms apart by that
        // prefix.
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x7F;
            aeBusCmdData.WriteUShort(2);
            aeBusCmdData.WriteUInt(frequency);
            aeBusCmdData.WriteUShort(duty);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        // The payload is two zero ushorts followed by the count, six bytes in all.
        public virtual int SetPulseStateCount(ushort count)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 0x95;
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(count);
            int result = Comm.Execute(aeBusCmdData, true);

            // PulseStateCount is updated only after a zero status, so the cached count changes
            // only when the device has accepted the new value; on failure it keeps the previous
            // count.
            if (result == 0)
            {
                PulseStateCount = count;
            }

            return result;
        }

        #endregion IPulsingParametersMLP Members

        #region IPulseMeasurementDelaysMLP Members

        // Sub-command 150 is written in decimal (0x96), the one after the state-count sub-command
        // 0x95. The payload is state, a zero ushort and a uint duration, eight bytes in all.
        public virtual int SetPulseStateDuration(int state, uint duration)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 150;
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUInt(duration);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        /// <summary>
        /// Set the RAIE values
        /// </summary>
        /// <param name="gamma">The Gamma value</param>
        /// <param name="theta">The Theta value</param>
        /// <param name="proportional">The Propotional value</param>
        /// <param name="integral">The Integral value</param>
        /// <param name="derivative">The Derivative value</param>
        /// <returns>The success or failure of the process</returns>
        public virtual int SetRAIEParameters(float gamma, float theta, float proportional, float integral, float derivative)
        {
            // The payload is a zero ushort followed by five floats in the order gamma, theta,
            // proportional, integral, derivative: 2 + 5 × 4 = 22 bytes. The field order here is
            // what the device decodes, so reordering the writes changes the meaning of each value.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 170;
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteFloat(gamma);
            aeBusCmdData.WriteFloat(theta);
            aeBusCmdData.WriteFloat(proportional);
            aeBusCmdData.WriteFloat(integral);
            aeBusCmdData.WriteFloat(derivative);

            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion IRAIE Params Members

        #region IControlLoopOperationBiasRFDrive Members
        // Sends the mode as a lone two-byte payload under sub-command 300; the offset setter below
        // uses 301 with the same shape.
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 300;
            aeBusCmdData.WriteUShort(mode);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }
        // Two-byte payload carrying the offset. No local copy of the offset is kept.
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x76);
            aeBusCmdData.SubCommand = 301;
            aeBusCmdData.WriteUShort(offset);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }
        #endregion

        #region IClearFaults Members

        public virtual int ClearFaults()
        {
            // Sends command 0x77 with no payload at all. The returned status is the only result,
            // and no local fault state is touched.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x77);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion IClearFaults Members

        #region IResetStatistics

        public virtual int ResetStatistics(ushort index)
        {
            // Here 0x7E is the command byte itself rather than a sub-command of 0x76. The index is
            // the only payload field, two bytes.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x7E);
            aeBusCmdData.WriteUShort(index);
            int result = Comm.Execute(aeBusCmdData, true);
            return result;
        }

        #endregion IResetStatistics

        #region ISlaveAltairFirmwareVersionNum Members

        public virtual int GetBackplaneFPGAFirmwareNum(ref string firmwareNum)
        {
            // Command 0x82 takes a one-byte selector that picks which identification string comes
            // back. This method uses 1, and the sibling methods use 3, 4, 15, 17 and 18.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            aeBusCmdData.WriteByte(1);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            // Decodes exactly ReceivedDataLength bytes with the platform's default encoding and
            // trims surrounding whitespace. On a nonzero status the caller's string is left as it
            // was.
            firmwareNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        #endregion ISlaveAltairFirmwareVersionNum Members

        #region ISlaveBootloaderFirmwareVersionNum Members

        public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            // Selector 3 of command 0x82. The reply is decoded the same way as the backplane
            // string.
            aeBusCmdData.WriteByte(3);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        #endregion ISlaveBootloaderFirmwareVersionNum Members

        #region IEtherCATAppFirmwareVersionNum Members

        public virtual int GetEtherCATAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            // Selector 4 of command 0x82. As with the other 0x82 readers, the ref string is only
            // assigned after a zero status.
            aeBusCmdData.WriteByte(4);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        #endregion IEtherCATAppFirmwareVersionNum Members

        #region IConfigFile

        public virtual int GetConfigFilePartNumber(ref string partNum)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            // Selector 15 of command 0x82. The reply bytes are decoded and trimmed into the
            // part-number string.
            aeBusCmdData.WriteByte(15);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            partNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        #endregion IConfigFile

        #region IEthercatConfig

        public virtual int GetEthercatConfigPartNum(ref string partNum)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            // Selector 17 of command 0x82. The ref string is unchanged when Execute reports
            // failure.
            aeBusCmdData.WriteByte(17);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            partNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        public virtual int GetEtherCATESIFilePartNum(ref string partNum)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x82);
            // Selector 18 of command 0x82. The decode and trim steps match the other
            // identification-string readers.
            aeBusCmdData.WriteByte(18);
            int ret = Comm.Execute(aeBusCmdData, true);

            if (ret != 0)
            {
                return ret;
            }

            partNum = System.Text.Encoding.Default.GetString(aeBusCmdData.ReceivedData, 0, aeBusCmdData.ReceivedDataLength).Trim();
            return ret;
        }

        #endregion IEthercatConfig

        #region ICexControl Members

        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x84);
            // Sends command 0x84 with a single zero byte.
            aeBusCmdData.WriteByte(0);
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads the first two reply bytes as a ushort in the machine's byte order. The ref
            // value is untouched when the status is nonzero.
            PhaseOffset = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion ICexControl Members

        #region IWatchdog

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out parameter is zeroed first because C# requires it to be assigned on every
            // path. A failed read therefore yields 0, and only the returned status tells a real
            // zero from a failure.
            timer = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x8B);
            // Sends a one-byte payload of zero with command 0x8B. The reply's first two bytes
            // become the timer value.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            timer = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion IWatchdog

        #region IAEBusTimeOut Members

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // Command 0x8C is sent with no payload. On success the first two reply bytes are read
            // as the time.
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x8C);
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            time = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }
        #endregion IAEBusTimeOut Members

        #region IFrequencyBasicMLP Members

        /// <summary>
        /// Get the Minimum tuning frequency
        /// </summary>
        /// <param name="frequency">Minimum Tuning Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x090);
            // The request is the state as a ushort plus a zero ushort, four bytes in all. The same
            // four-byte request shape is used by the 0x91, 0x92 and 0x93 frequency reads below.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads four reply bytes at offset 0 as a uint frequency. The ref value keeps its old
            // content on failure.
            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Maximum tuning frequency
        /// </summary>
        /// <param name="frequency">Maximum Tuning Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x091);
            // Identical to the minimum-frequency read except for command byte 0x91.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Tuning Start frequency
        /// </summary>
        /// <param name="frequency">Tuning Start Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x92);
            // Command 0x92 with the same state/zero request and uint reply at offset 0.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Actual Frequency
        /// </summary>
        /// <param name="frequency">Actual Output Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetActualFrequency(int state, ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x93);
            // Command 0x93 with the same four-byte request. Only a zero status leads to the
            // frequency being overwritten.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the frequency mode
        /// </summary>
        /// <param name="state">pulse state of interest</param>
        /// <param name="mode">the mode (MatchFrequency, FixedFrequency, MpdModelBased)</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x94);
            // Same four-byte state request. The reply is only two bytes wide here, read as a
            // ushort mode.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Ramp parameters
        /// </summary>
        /// <param name="mode">Ramp Mode</param>
        /// <param name="up">Up Ramp time</param>
        /// <param name="down">Down Ramp time</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            // All three outputs are zeroed up front so they are assigned even on the early return
            // after a nonzero status.
            mode = 0;
            up = 0;
            down = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x097);
            // Command 0x97 with the state and a zero ushort. The reply packs three ushorts back to
            // back.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The reply layout is mode at offset 0, up time at offset 2 and down time at offset 4,
            // six bytes. For example, reply bytes 01 00 0A 00 14 00 give mode 1, up 10 and down 20
            // on a little-endian machine.
            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 4);

            return ret;
        }

        /// <summary>
        /// Get the Ramp memory mode
        /// </summary>
        /// <param name="mode">Ramp memory save mode</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x097);
            // Uses the same command 0x97 but sends only a ushort 2, a two-byte payload rather than
            // the four-byte state request.
            aeBusCmdData.WriteUShort(2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads the ushort at byte offset 2 of the reply, not offset 0.
            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);

            return ret;
        }

        #endregion IFrequencyBasicMLP Members

        #region IRegulationModeMLP Members

        /// <summary>
        /// Get the regulation mode
        /// </summary>
        /// <param name="mode">Generator Regulation Mode</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetRegulationMode(int state, ref byte mode)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x09A);
            // Command 0x9A with the usual state and zero ushort.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Only the first reply byte is used; any further bytes are ignored.
            mode = (byte)aeBusCmdData.ReceivedData[0];

            return ret;
        }

        #endregion IRegulationModeMLP Members

        #region ITuningParametersMLP Members

        /// <summary>
        /// Returns the number of seconds the generator waits before measurements are valid and the regulation loop is closed
        /// </summary>
        /// <param name="time">Tune Time</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetTuneTime(int state, ref uint time)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0x09F);
            // Command 0x9F with the four-byte state request. The reply's first four bytes are read
            // as a uint time.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            time = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion ITuningParametersMLP Members

        #region IModelBasedMLPDirection Members

        /// <summary>
        /// Returns the fixed frequency
        /// </summary>
        /// <param name="frequency">Fixed Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA1);
            // Command 0xA1 takes three ushorts: state, zero, and a selector that is 0 here. The
            // maximum and minimum readers send state 0 with selectors 2 and 3.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads a uint at offset 0. The ref value is untouched on failure.
            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Returns the maximum frequency
        /// </summary>
        /// <param name="frequency">Maximum Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetMaximumFrequency(ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA1);
            // The state is fixed at 0 and the third ushort is 2, so this reads a single value that
            // does not depend on the pulse state.
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Returns the minimum frequency
        /// </summary>
        /// <param name="frequency">Minimum Frequency, Hz</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetMinimumFrequency(ref uint frequency)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA1);
            // Same as the maximum read but with selector 3 in the third ushort.
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(0);
            aeBusCmdData.WriteUShort(3);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            frequency = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion IModelBasedMLPDirection Members

        #region IMLPMainControlGroup Members

        /// <summary>
        /// Get the process status
        /// </summary>
        /// <param name="processStatus">Process Status</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The four-byte array is allocated before the exchange, so on failure the caller still
            // receives a non-null array of four zero bytes.
            processStatus = new byte[4];

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Copies the first four reply bytes into the array as raw bytes; no interpretation of
            // the bits happens here.
            Array.Copy(aeBusCmdData.ReceivedData, processStatus, 4);

            return ret;
        }

        #endregion IMLPMainControlGroup Members

        #region IFanSpeed Members

        /// <summary>
        /// Get fan tach counts
        /// </summary>
        /// <param name="fan1">Fan 1</param>
        /// <param name="fan2">Fan 2</param>
        /// <param name="fan3">Fan 3</param>
        /// <param name="fan4">Fan 4</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA3);
            // Selector byte 0 requests tach counts; the RPM method below sends selector 2 to the
            // same command 0xA3.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The reply carries four ushorts at offsets 0, 2, 4 and 6, one per fan, eight bytes in
            // all.
            fan1 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 6);

            return ret;
        }

        /// <summary>
        /// Get fan tach RPM
        /// </summary>
        /// <param name="fan1">Fan 1</param>
        /// <param name="fan2">Fan 2</param>
        /// <param name="fan3">Fan 3</param>
        /// <param name="fan4">Fan 4</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA3);
            // Selector 2 of command 0xA3. The reply layout matches the tach-count read.
            aeBusCmdData.WriteByte(2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The four RPM values are read at offsets 0, 2, 4 and 6. All four ref outputs are left
            // unchanged on failure.
            fan1 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 6);

            return ret;
        }

        #endregion IFanSpeed Members

        #region IGeneratorReadings Members

        /// <summary>
        /// Get the Setpoint
        /// </summary>
        /// <param name="setpoint">The Setpoint in W</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetSetpoint(int state, ref uint setpoint)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA4); //164
            // Commands 0xA4 to 0xA7 share this shape: the state and a zero ushort go out, and a
            // uint comes back at offset 0.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The setpoint is overwritten only after a zero status.
            setpoint = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the forward power
        /// </summary>
        /// <param name="power">Forward Power in W</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetForwardPower(int state, ref uint power)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA5); //165
            // Command 0xA5 with the state request. The reply's first four bytes are the reading.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            power = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the reflected power
        /// </summary>
        /// <param name="power">Reflected Power in W</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetReflectedPower(int state, ref uint power)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA6); //166
            // Command 0xA6 with the same state request and uint reply.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            power = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the delivered power
        /// </summary>
        /// <param name="power">Delivered Power in W</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetDeliveredPower(int state, ref uint power)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA7); //167
            // Command 0xA7 with the same state request. The reply is read as a uint at offset 0.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            power = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion IGeneratorReadings Members

        #region IExternalReadbackBias Members

        /// <summary>
        /// Get the external feedback value
        /// </summary>
        /// <param name="value">External feedback value</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetExternalFeedback(ref ushort value)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA8);//168

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Command 0xA8 is sent with no payload. The reply is read as a two-byte value.
            value = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region IPowerLimits Members

        /// <summary>
        /// Get the User Power limit
        /// </summary>
        /// <param name="limit">User Power limit</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xA9); //169

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The limit is read as a ushort, two bytes, from command 0xA9 with no payload.
            limit = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            // MaxPower is refreshed from the device on each successful read and is left alone on
            // failure.
            MaxPower = limit;

            return ret;
        }

        #endregion IPowerLimits Members

        #region IPowerLimitsReflected Members

        /// <summary>
        /// Get the User Reflected limit
        /// </summary>
        /// <param name="limit">User Reflected limit</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAA); //170
            // Command 0xAA with a zero selector byte.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            limit = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            // ReflectedPowerLimit is updated only on success, in step with the ref output.
            ReflectedPowerLimit = limit;

            return ret;
        }

        #endregion IPowerLimitsReflected Members

        #region IPowerLimitsMinusExternal Members

        /// <summary>
        /// Get the User ExternalFeedback limit
        /// </summary>
        /// <param name="limit">User ExternalFeedback limit</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAB); //171
            // Command 0xAB with selector byte 0 returns the limit. Selector 1, used below, returns
            // the maximum value instead.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Unlike the maximum read, this value is not stored in any property.
            limit = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the maximum external feedback value
        /// </summary>
        /// <param name="value">maximum value</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAB); //171
            // Selector byte 1 of command 0xAB.
            aeBusCmdData.WriteByte(1);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            value = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            // Only this 0xAB read updates MaxExternalLimit, and only after a zero status.
            MaxExternalLimit = value;

            return ret;
        }

        #endregion IPowerLimitsMinusExternal Members

        #region IPowerEdgeParametersMLP Members

        /// <summary>
        /// Get the Pulse master slave mode
        /// </summary>
        /// <param name="mode">Pulse master slave mode</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAC); //172
            // Command 0xAC takes a two-byte selector written with WriteShort. The sibling readers
            // use 0x2, 0x4 and 0xa.
            aeBusCmdData.WriteShort(0x1);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads a ushort at offset 0, and PulseMasterSlaveMode is then set to match it.
            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            PulseMasterSlaveMode = mode;

            return ret;
        }

        /// <summary>
        /// Get the Pulse sync output
        /// </summary>
        /// <param name="onOff">Pulse sync output</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAC); //172
            // Selector 0x2 of command 0xAC. The reply is a ushort.
            aeBusCmdData.WriteShort(0x2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            onOff = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Pulse sync input delay
        /// </summary>
        /// <param name="delay">Pulse sync input delay</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetPulseSyncInputDelay(out uint delay)
        {
            delay = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAC); //172
            // Selector 0x4 of command 0xAC. This is the one 0xAC read whose reply is a four-byte
            // uint rather than a ushort.
            aeBusCmdData.WriteShort(0x4);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            delay = BitConverter.ToUInt32(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the Pulse sync output mode
        /// </summary>
        /// <param name="mode">Pulse sync output mode</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAC); //172
            // Selector 0xa, written as hex 0xa (decimal 10). The reply is a ushort.
            aeBusCmdData.WriteShort(0xa);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the power dissipation
        /// </summary>
        /// <param name="dissipation">Power dissipation</param>
        /// <returns>Success or failure of the command</returns>
        public virtual int GetPowerDissipation(int state, ref ushort dissipation)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAD); //173
            // Command 0xAD with the state request.
            aeBusCmdData.WriteUShort((ushort)state);
            aeBusCmdData.WriteUShort(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Dissipation is read as a two-byte ushort, whereas the power readings above are
            // four-byte uints.
            dissipation = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion IPowerEdgeParametersMLP Members

        #region IDACDevices Members

        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xAE); //174
            // The payload is the device byte followed by the channel byte, two bytes in all.
            aeBusCmdData.WriteByte(device);
            aeBusCmdData.WriteByte(channel);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads a ushort at offset 0. The ref value keeps its old content on a nonzero status.
            value = BitConverter.ToUInt16(aeBusCmdData.ReceivedData, 0);

            return ret;
        }

        #endregion IDACDevices Members

        #region ISPIBusADCData Members

        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB4); //180
            // Command 0xB4 with a zero selector byte.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // Only the first reply byte is returned.
            data = (byte)aeBusCmdData.ReceivedData[0];

            return ret;
        }

        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB5); //181
            // Command 0xB5 takes a one-byte board selector: 0 here, with 2, 3, 4 and 5 in the
            // methods below.
            aeBusCmdData.WriteByte(0);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            // The array is sized from ReceivedDataLength, so its length follows the reply. A
            // zero-length reply gives an empty array, and a new array replaces the caller's
            // reference rather than filling the old one.
            data = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB5); //181
            // Selector 2 of command 0xB5. The output array is sized and filled the same way as the
            // motherboard read.
            aeBusCmdData.WriteByte(2);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            data = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB5); //181
            // Selector 3 of command 0xB5. The caller's array is replaced only on success.
            aeBusCmdData.WriteByte(3);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            data = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB5); //181
            // Selector 4 of command 0xB5. The reply length determines the array length.
            aeBusCmdData.WriteByte(4);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            data = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            //Create the data
            AEBusCmdData aeBusCmdData = new AEBusCmdData((byte)0xB5); //181
            // Selector 5 of command 0xB5. As with its siblings, a nonzero status returns before
            // the ref array is touched.
            aeBusCmdData.WriteByte(5);

            //Execute the command
            int ret = Comm.Execute(aeBusCmdData, true);
            if (ret != 0)
            {
                return ret;
            }

            data = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, data, data.Length);

            return ret;
        }

        #endregion ISPIBusADCData Members
    }
}
