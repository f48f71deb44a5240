/*
 * Reads device settings, measurements and counters for fast data acquisition, edge ramping,
 * statistics, fast ignition, pulse measurement, reflected power and model-based tuning, each
 * through one request and reply exchange. Every method builds an AEBusCmdData with command byte
 * 0xF8, sets a subcommand, may write one or two selector values, passes it to Comm.Execute and
 * returns that call's int result. A nonzero result is returned at once, before any reply byte is
 * read. Only on zero is ReceivedData decoded at fixed byte offsets with BitConverter, which
 * follows the host byte order. Methods with out parameters set them to zero first, so a failed
 * call yields zeros, while ref parameters keep the caller's values on failure.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7434721_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutMultiLevelPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutQuadPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.EasyButton.IEasyButton
    {
        #region Fast DAQ

        // Reads one status byte and splits its low five bits into flags: bit 0 acquireData, bit 1
        // armed, bit 2 triggered, bit 3 dataAvailable and bit 4 dataOverflow. Bits 5 to 7 are
        // ignored. On a nonzero Execute result, all five ref flags keep the values the caller
        // passed in.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x38;
            // The two Fast DAQ calls pass false as the second Execute argument, where every other
            // getter in this class passes true.
            int result = Comm.Execute(command, false);

            if (result != 0)
                return result;

            // Only byte 0 of the reply is read. For example, a status of 0x0B (binary 0000 1011)
            // gives acquireData, armed and dataAvailable true, and triggered and dataOverflow
            // false.
            byte status = command.ReceivedData[0];
            acquireData = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;

            return result;
        }

        // Fetches one page of captured data for a channel and reports lastPageNum, which a caller
        // can compare with pageNum when stepping through pages. On success, data is replaced by a
        // new array sized from the reply, so the length and contents of the incoming array do not
        // matter. On failure, both data and lastPageNum keep the caller's values.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x39;
            // The request payload is channel followed by pageNum, each written as a 16-bit value
            // in this order.
            command.WriteUShort(channel);
            command.WriteUShort(pageNum);

            int result = Comm.Execute(command, false);

            if (result != 0)
                return result;

            // Reply layout: bytes 2-3 hold the last page number, bytes 4-5 the payload length, and
            // the payload starts at byte 8. Bytes 0-1 and 6-7 are not read here.
            lastPageNum = BitConverter.ToUInt16(command.ReceivedData, 2);
            ushort length = BitConverter.ToUInt16(command.ReceivedData, 4);

            // Example: length bytes 0x00 0x01 give 256 on a little-endian host, so data becomes a
            // 256-byte array filled from reply offsets 8 through 263. A length of 0 yields an
            // empty array. The reply must contain at least 8 + length bytes for the copy to
            // succeed.
            data = new byte[length];
            Array.Copy(command.ReceivedData, 8, data, 0, length);

            return result;
        }
        #endregion

        #region Power Edge Ramping
        // Reads the power edge ramp times for the two pulse states. Both outs are zeroed first, so
        // a failed exchange returns zeros rather than whatever the caller held.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);

            command.SubCommand = 0x3A;
            // The single byte 1 is the whole request payload. GetFrequencyEdgeRampTime uses the
            // same payload with subcommand 0x40.
            command.WriteByte(1);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // The state 1 time comes from bytes 0-1 and the state 0 time from bytes 2-3, so the
            // reply must hold at least four bytes.
            state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);

            return result;
        }
        #endregion

        #region Statistics

        // data must not be null on entry, because its Length is read before any reallocation. An
        // empty array is accepted and is replaced by one sized to the reply.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x3C;
            // Subcommand 0x3C is sent with a 16-bit selector, and this method always sends 2.
            command.WriteUShort(0x0002);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // A caller buffer larger than the reply is kept as is, and the copy below stops at the
            // received data; a smaller buffer is replaced by one of exactly ReceivedDataLength
            // bytes.
            if (data.Length < command.ReceivedDataLength)
                data = new byte[command.ReceivedDataLength];

            // Copies no more than the received data length, even into a larger buffer.
            Array.Copy(command.ReceivedData, data, Math.Min(data.Length, command.ReceivedDataLength));
            // On success, data holds the reply from index 0 onward. When the caller's buffer was
            // larger than the reply, the bytes past ReceivedDataLength keep their earlier
            // contents, so the caller needs the reply length from elsewhere to know where valid
            // data ends.
            return result;
        }
        #endregion

        #region Fast Ignition
        // Sends subcommand 0x3E with no payload and reads a 16-bit value from reply bytes 0-1. On
        // failure, CurrentSweepTime keeps the caller's value.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x3E;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            CurrentSweepTime = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Matches GetFastIgnitionSweepTime except for subcommand 0x3F. The ramp time is read from
        // bytes 0-1, and the ref argument is untouched on failure.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x3F;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            CurrentRampTime = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Frequency Edge Ramping
        // Mirrors GetPowerEdgeRampTime with subcommand 0x40: the same one-byte request, the same
        // four-byte reply layout and the same zeroing of outs before the exchange.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            
            AEBusCmdData command = new AEBusCmdData(0xF8);

            command.SubCommand = 0x40;
            command.WriteByte(1);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // State 1 comes before state 0 in the reply, which is the reverse of the numeric order
            // of the states.
            state1Time = BitConverter.ToUInt16(command.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(command.ReceivedData, 2);

            return result;
        }
        #endregion

        #region Pulse Frequency and Duty Cycle
        // Reads the measured pulse frequency and duty cycle of the PSync input.
        // GetMeasuredPulsingParametersRFOutput uses the same subcommand 0x41 and differs only in
        // the selector written: 0 here and 1 there.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x41;
            command.WriteUShort(0x0000);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // Frequency is a 32-bit value at bytes 0-3 and duty cycle a 16-bit value at bytes 4-5,
            // so the reply needs at least six bytes. No scaling is applied, and the raw device
            // values are returned.
            frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);


            return result;
        }

        // Same exchange as the PSync input getter with selector 1, so both methods decode an
        // identical six-byte layout.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x41;
            command.WriteUShort(0x0001);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            frequency = BitConverter.ToUInt32(command.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 4);


            return result;
        }
        #endregion

        #region Reflected Power Parameters
        // Subcommand 0x42 serves six reflected power getters that differ in the 16-bit selector: 2
        // fault threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 warning
        // count and 7 fault count. The two thresholds are decoded as 16-bit values, and the
        // timeouts and counts as 32-bit values.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0002);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // Only bytes 0-1 are read, even if the reply is longer.
            FaultThreshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }

        // Same request shape as the fault threshold getter but with selector 3, and the answer is
        // read as a 32-bit unsigned value from bytes 0-3.
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0003);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            // Example: reply bytes 0x10 0x27 0x00 0x00 decode on a little-endian host to 10000.
            FaultTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // Selector 4 returns a 32-bit value. This one-step difference from
        // GetReflectedFaultTimeout is the only change in the request.
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0004);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            WarningTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // Selector 5 returns a 16-bit threshold, decoded like GetReflectedFaultThreshold.
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0005);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            WarningThreshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }

        // Selector 6 returns a 32-bit count. WarningCount stays 0 if Execute fails.
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0006);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            WarningCount = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // Selector 7 is the last of the 0x42 selectors used in this class, and it returns a 32-bit
        // fault count.
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(0x0007);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            FaultCount = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Sweep and Auto Ignition Mode
        // No payload is sent. The mode is returned as the raw 16-bit value, without checking it
        // against any set of known modes, and the caller's value is kept on failure.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x43;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }
        #endregion 

        #region Pulse Frequency Warning Threshold
        // Subcommand 0x45 carries two warning thresholds chosen by selector: 1 here for pulse
        // frequency and 2 in GetPulseDutyCycleWarningThreshold for duty cycle.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x45;
            command.WriteUShort(0x0001);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Pulse Duty Cycle Warning Threshold
        // Same exchange as the frequency threshold getter with selector 2. threshold stays 0 when
        // Execute fails.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x45;
            command.WriteUShort(0x0002);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Pulse Measurement Warning/Fault/Error Bits
        // Decodes a nine-byte reply into seven fields. All outs are zeroed first, so a failed
        // exchange leaves every field at zero.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, 
                                                    out byte freqWarning, out byte dutyWarning, 
                                                    out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x46;
            command.WriteUShort(0x0001);
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;

            // Layout: bytes 0-1 frequency error, bytes 2-3 duty error, byte 4 frequency warning,
            // byte 5 duty warning, byte 6 frequency fault, byte 7 duty fault and byte 8 high power
            // fault.
            freqError = BitConverter.ToUInt16(command.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(command.ReceivedData, 2);

            // The single-byte warning and fault fields are passed on as raw bytes, not turned into
            // bool, so any nonzero value reaches the caller unchanged.
            freqWarning = command.ReceivedData[4];
            dutyWarning = command.ReceivedData[5];

            freqFault = command.ReceivedData[6];
            dutyFault = command.ReceivedData[7];

            hiPowerFault = command.ReceivedData[8];

            return result;
        }
        #endregion

        #region Pulse Frequency/Duty Sample Count
        // Sends no payload and reads a 16-bit count from bytes 0-1. count is left unchanged on
        // failure.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x47;
            
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Low Range Usercard Scale
        // Sends no payload on subcommand 0x48 and reads the low scale as a 16-bit value. lowScale
        // is zeroed first, so a failure returns 0.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData command = new AEBusCmdData(0xF8);

            command.SubCommand = 0x48;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            lowScale = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Pulse Mask Statistics
        // Subcommand 0x49 is shared by the mask mode getter and both mask time getters. Selector 0
        // returns the mode, and selectors 1 to 8 return the times.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(0x0000);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }

        // Chooses among four requested times by state and mode: state 1 with mode 0 sends 1, state
        // 1 with any other mode sends 5, any other state with mode 0 sends 3, and otherwise 7 is
        // sent. Any state other than 1 is handled as state 0, and any nonzero mode takes the
        // second branch.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(0x0001);
                else
                    command.WriteUShort(0x0005);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(0x0003);
                else
                    command.WriteUShort(0x0007);
            }
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }

        // Actual times use the selector one above the matching requested one: 2, 6, 4 and 8 for
        // the same four cases. Example: state 0 with mode 3 sends 8 here and 7 in
        // GetRequestedStatisticsPulseMaskTime.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;

            if (state == 1)
            {
                if (mode == 0)
                    command.WriteUShort(0x0002);
                else
                    command.WriteUShort(0x0006);
            }
            else
            {
                if (mode == 0)
                    command.WriteUShort(0x0004);
                else
                    command.WriteUShort(0x0008);
            }


            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;

        }
        #endregion

        #region Statistics Sample Rate
        // Sends selector 1 on subcommand 0x4A and reads the rate as a 16-bit value. rate keeps the
        // caller's value on failure.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4A;
            command.WriteUShort(0x0001);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            rate = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Statistics Sample Count
        // Subcommand 0x4B picks the sample count by its 16-bit selector: 1 here for the general
        // statistics count and 2 in GetStatisticsPulsingSampleCount.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4B;
            command.WriteUShort(0x0001);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        // Identical to GetStatisticsSampleCount except for selector 2. Both read bytes 0-1 as a
        // 16-bit count.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4B;
            command.WriteUShort(0x0002);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            count = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Fast Ignition Parameters

        // Subcommand 0x4C serves five fast ignition parameters chosen by selectors 1 to 5: start
        // delay, maximum tuning count, tuning step time, step minimum and step maximum. Each
        // answer is read as a 32-bit unsigned value from bytes 0-3, and the ref argument keeps the
        // caller's value when Execute fails.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(0x0001);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            delay = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Selector 2 returns the maximum tuning count in the same four-byte form as the start
        // delay.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(0x0002);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            count = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Selector 3 returns the tuning step time, decoded the same way.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(0x0003);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            time = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Selector 4 returns the lower step bound. The upper bound comes from a separate exchange
        // in GetFastIgnitionStepMaximum, so the two values come from different replies.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(0x0004);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            minimum = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }

        // Selector 5 returns the upper step bound and completes the 1 to 5 range used on
        // subcommand 0x4C.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(0x0005);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            maximum = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }


        #endregion

        #region Pulsing Measurement Delays
        // Sends no payload and reads three 16-bit values at bytes 0-1, 2-3 and 4-5, so the reply
        // needs at least six bytes. All three outs are zeroed first.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4D;
            int result = Comm.Execute(command, true);
            if (result != 0)
                return result;

            minimum = BitConverter.ToUInt16(command.ReceivedData, 0);

            maximum = BitConverter.ToUInt16(command.ReceivedData, 2);

            inflection = BitConverter.ToUInt16(command.ReceivedData, 4);

            return result;
        }
        #endregion

        #region Frequency Step Direction
        // Maps state to a selector: state 1 sends 1, state 0 sends 2, and any other value sends 0.
        // Example: state -1 and state 2 both send selector 0.
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4E;
            if (state == 1)
                command.WriteUShort(0x0001);
            else if (state == 0)
                command.WriteUShort(0x0002);
            else
                command.WriteUShort(0x0000);

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            dir = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Control Loop Gain
        // Sends no payload on subcommand 0x4F and reads the gain from bytes 0-1. gain is untouched
        // on failure.
        public virtual int GetControlLoopGain(ref ushort gain)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4F;

            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            gain = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Gamma Threshold/Average/Mask Mode
        // Sends no payload on subcommand 0x51 and returns the raw 16-bit mode without interpreting
        // it.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x51;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Sweep Skip Frequencies
        // Selector 1 returns both bounds in one reply, with the minimum at bytes 0-3 and the
        // maximum at bytes 4-7, so the reply must hold eight bytes. On failure, both ref values
        // keep the caller's values.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);

            command.SubCommand = 0x53;
            command.WriteUShort(0x0001);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            minimum = BitConverter.ToUInt32(command.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(command.ReceivedData, 4);

            return result;
        }
        #endregion

        #region Statistics Acquisition Mode
        // Sends no payload on subcommand 0x56 and returns the raw 16-bit mode. mode is unchanged
        // on failure.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x56;
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Userboard Number External Feedback Inputs
        // externalReg is sent unchanged as the 16-bit payload, and the answer is read as a 32-bit
        // unsigned count. num is zeroed first, so a failure returns 0.
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;
            AEBusCmdData command = new AEBusCmdData(0xF8);

            command.SubCommand = 0x58;
            command.WriteUShort(externalReg);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            num = BitConverter.ToUInt32(command.ReceivedData, 0);
            return result;
        }
        #endregion

        #region Model Based Parameters
        // Subcommand 0x59 takes two bytes. The first picks the parameter (0 tuning mode, 1
        // reference angle, 2 loop coefficient, 3 detune angle), and the second is 0x02 when state
        // is 0 and 0 for any other state. Example: state 0 sends 0x00 0x02 here, and state 1 sends
        // 0x00 0x00.
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x59;
            command.WriteByte(0x0);
            if (state == 0)
                command.WriteByte(0x02);
            else
                command.WriteByte(0x0);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            mode = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // Parameter byte 1, with the same state-to-byte mapping as GetModelBasedTuningMode. The
        // angle is read as an unsigned 32-bit value.
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x59;
            command.WriteByte(0x1);
            if(state == 0)
                command.WriteByte(0x02);
            else
                command.WriteByte(0x0);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            angle = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // Parameter byte 2, with the same state mapping. The coefficient is returned as the raw
        // 32-bit value, without scaling.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x59;
            command.WriteByte(0x02);
            if (state == 0)
                command.WriteByte(0x02);
            else
                command.WriteByte(0x0);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            coefficient = BitConverter.ToUInt32(command.ReceivedData, 0);

            return result;
        }

        // The detune angle is the only model-based value decoded as a signed Int32. For example,
        // bytes 0xFF 0xFF 0xFF 0xFF give -1 here, not 4294967295.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x59;
            command.WriteByte(0x03);
            if (state == 0)
                command.WriteByte(0x02);
            else
                command.WriteByte(0x0);
            int result = Comm.Execute(command, true);

            if (result != 0)
                return result;

            angle = BitConverter.ToInt32(command.ReceivedData, 0);

            return result;
        }
        #endregion
    }
}
