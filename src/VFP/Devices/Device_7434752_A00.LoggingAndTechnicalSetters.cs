/*
 * Builds and sends device bus commands for several areas: logging setup, communication-port
 * enables, sweep-log control, calibration and fault-latch writes, configuration-flash programming,
 * EEPROM writes and frequency-tuning parameters. Each method creates a fresh AEBusCmdData for one
 * command number, sets a SubCommand where the command needs one (87 and 118 carry most of the
 * operations here), and appends its arguments in a fixed order with the typed writers. It returns
 * the int result of Comm.Execute(cmdData, true), or -1 when an argument array is too long. No
 * state is kept between calls; the methods share only Comm. The signed EEPROM write is the one
 * multi-step sequence: it writes the data, reads a key, reads the block back, signs it with
 * AEUtility.SignTab and writes the 16-byte signature.
 */
using System;
using System.Threading;
using AECommLibrary;
namespace VFP.Devices {
    partial class Device_7434752_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, 
        Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,	
        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing, 
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
       Forms.Configuration.ArcManagement.IArcConfiguration,
       Forms.Configuration.ArcManagement.IArcStatus,
       Forms.Configuration.CEX.ICexControl,
       Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,	
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor, 
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun {

        #region IDataLogging

        // Command 87 with SubCommand 21 takes a log-selector byte, an operation byte and a uint
        // argument. The log selector is 0 in the internal-log methods and 1 in the
        // communication-log methods. The operation byte is 1 for the four reset methods, 2 for
        // restore-defaults, 3 for memory mode, 4 for buffer mode and 5 for the process status
        // mask.
        public virtual int ResetInternalLogDataRAM() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            // The trailing uint is the only difference between the RAM and NVSRAM reset variants.
            // It is 0 here and in ResetCommunicationLogDataRAM, and 1 in both NVSRAM methods.
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // Identical to ResetInternalLogDataRAM except for the first byte, which is 1 instead of 0.
        public virtual int ResetCommunicationLogDataRAM() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(1);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // Same frame as the RAM reset, but the uint argument is 1 instead of 0.
        public virtual int ResetInternalLogDataNVSRAM() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }

        public virtual int ResetCommunicationLogDataNVSRAM() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(1);
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }

        // Restore-defaults uses operation byte 2 with a fixed uint of 1. The communication-log
        // version below differs only in its selector byte.
        public virtual int RestoreInternalLoggingDefaultConfiguration() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(2);
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(2);
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }
        // The caller's mode is sent as a raw uint after operation byte 3, with no range check
        // here. Whatever value the device rejects comes back only through the Execute result.
        public virtual int SetInternalLoggingMemoryMode(uint mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(3);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Same layout as SetInternalLoggingMemoryMode, but with log selector 1.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(3);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Operation byte 4 carries the buffer mode. As with memory mode, the value is forwarded
        // unchecked.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(4);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Communication-log counterpart of the buffer-mode setter; only the first byte changes to
        // 1.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(1);
            cmdData.WriteByte(4);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Operation byte 5 with log selector 0 sends the mask as a uint. The whole 32-bit value
        // goes out as given.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 21;
            cmdData.WriteByte(0);
            cmdData.WriteByte(5);
            cmdData.WriteUInt(mask);
            return Comm.Execute(cmdData, true);
        }
        // SubCommand 22 sends one event definition as a sequence of nine single-byte fields,
        // starting with the event number. These are followed by a length byte and the command
        // payload itself, so the frame grows with commandData. commandData must not be null,
        // because its Length is read before anything is sent.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl,
           byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData) {
            // The payload is limited to 16 bytes. For example, 3 bytes of commandData send a
            // length byte of 3 followed by three bytes, while 17 bytes return -1 and nothing is
            // sent.
            if(commandData.Length > 16)
                return -1;
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 22;
            cmdData.WriteByte(eventNumber);
            // enabled goes out through WriteBool, unlike the port-enable setters below, which
            // write an explicit 1 or 0 byte.
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length byte is written before the array so the receiver knows how many command
            // bytes follow. The cast cannot truncate, because the check above keeps the length at
            // 16 or less.
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IInternalLogging

        // SubCommand 23 takes a port-selector byte followed by an enable byte. The three setters
        // here use selectors 1, 2 and 4 respectively.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 23;
            cmdData.WriteByte(1);
            // The bool is mapped to an explicit byte, 1 for true and 0 for false, rather than
            // written with WriteBool.
            if(enabled) cmdData.WriteByte(1);
            else cmdData.WriteByte(0);
            return Comm.Execute(cmdData, true);
        }
        // Same two-byte frame as the previous setter, with port selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 23;
            cmdData.WriteByte(2);
            if(enabled) cmdData.WriteByte(1);
            else cmdData.WriteByte(0);
            return Comm.Execute(cmdData, true);
        }
        // Same two-byte frame with port selector 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 23;
            cmdData.WriteByte(4);
            if(enabled) cmdData.WriteByte(1);
            else cmdData.WriteByte(0);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region ISweepLog

        // SubCommand 27 takes a ushort selector and a uint value. The selector is 0 for freeze, 1
        // for single-shot mode, 2 for reset and 3 for the frequency-change trigger. The bool
        // arguments become a uint of 1 or 0.
        public virtual int SetSweepLogFreeze(bool freeze) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(0);
            if(freeze) cmdData.WriteUInt(1);
            else  cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Selector 1. An enabled value of true sends uint 1.
        public virtual int SetSweepLogSingleShotMode(bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(1);
            if(enabled) cmdData.WriteUInt(1);
            else cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // The reset uses selector 2 with a fixed value of 0, so the frame has the same size as the
        // other sweep-log calls.
        public virtual int ResetSweepLog() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(2);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Selector 3, with the same 1/0 encoding as freeze and single-shot mode.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 27;
            cmdData.WriteUShort(3);
            if(enabled) cmdData.WriteUInt(1);
            else cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region IPhaseOffsetCalibration
        // Payload is destination, then a zero ushort, then offset, for six bytes in all.
        // SetCEXOutputPhaseCalibrationValue uses the same layout under SubCommand 51, while
        // SetCEXOutputAmplitudeScaleFactor has no middle word.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 29;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0); //dummy
            cmdData.WriteUShort(offset);
            return Comm.Execute(cmdData, true);
        }
        // SubCommand 39 writes one register: the FPGA selection, the register offset and the
        // value, each as a ushort. No range checks are made before sending.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 39;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }
        // SubCommand 48 takes a single ushort, always 0 here. ClearDCLatchedFaultLog follows the
        // same pattern under SubCommand 69.
        public virtual int ClearNonVolatileFaults() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 48;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        // SubCommand 49 serves both faults and warnings. Its first ushort (0 here, 1 in
        // SetWarningState) picks the table. In the frame, latchState comes before code, although
        // the parameter list has code first.
        public virtual int SetFaultState(ushort code, ushort latchState) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 49;
            cmdData.WriteUShort(0);	//faults
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }

        // Differs from SetFaultState only in the leading ushort, which is 1 here.
        public virtual int SetWarningState(ushort code, ushort latchState) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 49;
            cmdData.WriteUShort(1);	//warnings
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }
        // Unlike the phase offset and phase calibration setters, this frame has no zero word
        // between destination and value, so its payload is four bytes.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 50;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            return Comm.Execute(cmdData, true);
        }
        // Same three-ushort layout as SetCEXPhaseOffsetCalibration, but under SubCommand 51.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 51;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0); //dummy
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IDCFaultLog

        // Single zero ushort under SubCommand 69, mirroring ClearNonVolatileFaults.
        public virtual int ClearDCLatchedFaultLog() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 69;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region IDeviceConfig

        // SubCommand 99 carries newline-terminated text lines instead of binary fields. Each
        // method here sends exactly one line per call.
        public virtual int SetMuxSelect() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("M0\n");
            return Comm.Execute(cmdData, true);
        }
        // Sends the fixed line "R\n".
        public virtual int ResetConfigAddressPointer() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("R\n");
            return Comm.Execute(cmdData, true);
        }
        // EraseConfig1 and EraseConfig2 differ only in their text, "EC\n" versus "ED\n".
        public virtual int EraseConfig1() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("EC\n");
            return Comm.Execute(cmdData, true);
        }
        public virtual int EraseConfig2() {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("ED\n");
            return Comm.Execute(cmdData, true);
        }
        // The record text is placed unchanged between the "P" prefix and the newline, all in one
        // packet. For example, hexString "0A1B" goes out as "P0A1B\n".
        public virtual int ProgramHexRecord(string hexString) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }
        // Same framing as ProgramHexRecord with a "V" prefix, so "0A1B" goes out as "V0A1B\n".
        public virtual int VerifyHexRecord(string hexString) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 99;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region IEEPROM

        // SubCommand 249 takes the mode as a single ushort, forwarded unchecked.
        public virtual int SetCalibrationMode(ushort mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)87);
            cmdData.SubCommand = 249;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Command 90 uses a fixed-size frame: address, data length, a 248-byte data area,
        // moduleID, blockOffset, the calibrate flag and two constant bytes. That is 255 bytes
        // whatever the data length. Data longer than 248 bytes returns -1 without sending.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data) {
            if(data.Length > 248)
                return -1;
            AEBusCmdData cmdData = new AEBusCmdData((byte)90);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            // Zero filling pads the data area to 248 bytes, so the fields after it always sit at
            // the same position. For example, 10 data bytes get 238 zero bytes.
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated); // calibrate
            cmdData.WriteByte(3);
            cmdData.WriteByte(0);
            int retVal = Comm.Execute(cmdData, true);
            return retVal;
        }
        // Signed write: the first command 90 frame is the same as the unsigned overload. Each
        // later step runs only if the previous one returned 0, and any nonzero result is returned
        // at once. A failure after the first write therefore leaves the data written without a new
        // signature.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, 
            byte digitalSignatureAddr, byte[] data) {
            if(data.Length > 248)
                return -1;
            AEBusCmdData cmdData = new AEBusCmdData((byte)90);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated); // calibrate
            cmdData.WriteByte(3);
            cmdData.WriteByte(0);
            int retVal = Comm.Execute(cmdData, true);
            if(retVal != 0) return retVal;
            // Command 204 with argument 3 is sent, and the first 6 bytes of its ReceivedData
            // become the key passed to SignTab. ReceivedData must hold at least 6 bytes, or
            // Array.Copy throws.
            AEBusCmdData rspData = new AEBusCmdData((byte)204);
            rspData.WriteByte(3);
            retVal = Comm.Execute(rspData, true);
            if(retVal != 0) return retVal;
            byte[] keyCalMod = new byte[6];
            System.Array.Copy(rspData.ReceivedData, keyCalMod, 6);
            // Command 190 reads back the block for this moduleID and blockOffset. Its ReceivedData
            // is the buffer that SignTab works on, together with the signature address, the 6-byte
            // key and the constant 4.
            rspData = new AEBusCmdData((byte)190);
            rspData.WriteByte(moduleID);
            rspData.WriteByte(blockOffset);
            rspData.WriteByte(3);
            retVal = Comm.Execute(rspData, true);
            if(retVal != 0) return retVal;
            // A nonzero SignTab result ends the sequence before the signature is written.
            retVal = VFP.Lib.AEUtility.SignTab(rspData.ReceivedData, digitalSignatureAddr, keyCalMod, 4);
            if(retVal != 0) return retVal;
            byte[] digitalSignature = new byte[16];
            // The 16 signature bytes are taken from the same ReceivedData buffer at
            // digitalSignatureAddr, after SignTab has run on it.
            System.Array.Copy(rspData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);
            // The signature goes back in the same 255-byte command 90 layout. Here the
            // calibrate-flag byte is 0 regardless of writeCalibrated.
            cmdData = new AEBusCmdData((byte)90);
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(digitalSignature);
            // 16 signature bytes plus 232 zero bytes fill the 248-byte data area, keeping moduleID
            // at its usual position.
            cmdData.WriteZeroFiller(232);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(0);
            cmdData.WriteByte(3);
            cmdData.WriteByte(0);
            retVal = Comm.Execute(cmdData, true);
            return retVal;
        }
        #endregion
        #region IFrequencyReadoutSingleDualPulsing

        // Command 92 takes the mode as a single byte and needs no SubCommand.
        public virtual int SetLoopControlMode(byte mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)92);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Command 93 sends the frequency as a raw uint. No unit conversion or range check happens
        // here.
        public virtual int SetPulseFrequency(uint freq) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)93);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }
        // Command 96 sends the duty cycle as a raw ushort.
        public virtual int SetPulseDutyCycle(ushort dutyCycle) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)96);
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IMeasurementCorrectionFactors

        // Command 98 sends destination and matrix bytes, then eight signed shorts. The real set
        // goes K11, K12, K21, K22, then the reac set in the same order, giving an 18-byte payload.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)98);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IPINEdit

        // The PIN is padded with zeros so the field is 32 wide. The padding count is based on
        // PIN.Length in characters, so "1234" is followed by 28 zero bytes.
        public override int SetPINNumber(string PIN) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)99);
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IFrequencyStep

        // Command 118 groups the tuning parameters, and the SubCommand selects which one is set.
        // The step minimum (SubCommand 1) and maximum (SubCommand 2) are each sent as a uint.
        public virtual int SetFrequencyStepMinimum(uint min) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 1;
            cmdData.WriteUInt(min);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetFrequencyStepMaximum(uint max) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 2;
            cmdData.WriteUInt(max);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IFrequencyStepGain
        // The gains use SubCommands 3 (up) and 4 (down) and are sent as ushorts, unlike the uint
        // step limits.
        public virtual int SetStepUpGain(ushort gain) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 3;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetStepDownGain(ushort gain) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 4;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IGammaThresholdMultiLevelPulsing

        // This overload sends only the threshold. The overload below puts a ushort selector in
        // front of it under the same SubCommand 6, so the two frames have different lengths.
        public virtual int SetGammaThresholdHigh(ushort threshold) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 6;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetGammaThresholdHigh(int state, ushort threshold) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 6;
            // The state maps to a selector: 0 sends 2, 1 sends 1, and any other value sends 3. For
            // example, state 5 and state -1 both send 3.
            if(state == 0) cmdData.WriteUShort(2);
            else if (state == 1) cmdData.WriteUShort(1);
            else cmdData.WriteUShort(3);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }
        // This sends SubCommand 7, the same as the overload with a state argument.
        public virtual int SetGammaThresholdLow(ushort threshold) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 7;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }
        // Uses the same state-to-selector mapping as the high-threshold overload, under SubCommand
        // 7.
        public virtual int SetGammaThresholdLow(int state, ushort threshold) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 7;
            if(state == 0) cmdData.WriteUShort(2);
            else if (state == 1) cmdData.WriteUShort(1);
            else cmdData.WriteUShort(3);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }
        // SetMaxTuningCount and SetMaxTuningCountPulsing share SubCommand 8. The pulsing variant
        // appends a signed short of 1 after the count, giving a 4-byte payload instead of 2.
        public virtual int SetMaxTuningCount(ushort count) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetMaxTuningCountPulsing(ushort count) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(count);
            cmdData.WriteShort((short)(1));
            return Comm.Execute(cmdData, true);
        }
        // SubCommand 15 takes the ignition mode as a single ushort.
        public virtual int SetIgnitionMode(ushort mode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 15;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IFrequencyTuningMaskTimeMultiLevelPulsing

        // SubCommand 16 takes the lock mode as a ushort, sent unchecked.
        public virtual int SetCexLockMode(ushort LockMode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 16;
            cmdData.WriteUShort(LockMode);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region ISweepParametersFreqStepDirectionMultiLevelPulsing
        // SubCommand 17 takes the step size as a full uint.
        public virtual int SetScanStepSize(uint stepSize) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 17;
            cmdData.WriteUInt(stepSize);
            return Comm.Execute(cmdData, true);
        }

        #endregion
        #region IFrequencySkip


        // SubCommand 20 takes the output mode as a ushort.
        public virtual int SetCexOutputMode(ushort OutputMode) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 20;
            cmdData.WriteUShort(OutputMode);
            return Comm.Execute(cmdData, true);
        }
        #endregion
        #region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        // SubCommand 22 takes the step time as a ushort. This reuses command 118 and is unrelated
        // to SubCommand 22 of command 87.
        public virtual int SetTuningStepTime(ushort time) {
            AEBusCmdData cmdData = new AEBusCmdData((byte)118);
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        #endregion
    }
}
