/*
 * Builds and sends write commands to the device: network settings under command 0x47, a DAC write
 * under 0x50, fault masking under 0x52, output latches under 0x53, and many operations under 0x57
 * chosen by SubCommand. The 0x57 operations cover internal and communication logging, the tuning
 * and sweep logs, calibration values, fans, ports and fault state. Each method creates a new
 * AECommLibrary.AEBusCmdData, appends its fields in a fixed order that forms the frame layout,
 * passes it to Comm.Execute and returns that integer. The methods keep no state of their own, and
 * nothing here enforces an order between calls. Only SetInternalLoggingEvent and the two DC offset
 * setters can return -1 without sending: the first on an oversized array, the other two on a
 * failed fixed-point conversion.
 */
using System;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Sends command 0x47 with selector byte 0x01, followed by the raw bytes of address. The
        // array is written as given, so its length and byte order are up to the caller, and
        // nothing checks them here. The result is whatever Comm.Execute returns. The other 0x47
        // setters below have the same shape and differ only in the selector byte and the value
        // written after it.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0x01);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData, true);
        }

        // Same 0x47 layout as SetDefaultGateway with selector 0x02; the address bytes follow
        // unchanged.
        public virtual int SetSubnetMask(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0x02);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0x05 under command 0x47, followed by enabled written through WriteBool.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0x05);
            cmdData.WriteBool(enabled);
            return Comm.Execute(cmdData, true);
        }

        // Takes no argument and sends command 0x47 with four fixed bytes: 0x38, 0x05, 0x01, 0x00.
        // The first sits where the other 0x47 setters put their selector, and all four are
        // constant, so every call sends the same frame.
        public virtual int SetConfigMode()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0x38);
            cmdData.WriteByte(0x05);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0xC8 followed by name through WriteString. The encoding or termination of the
        // string is left to AEBusCmdData, and nothing here limits its length.
        public virtual int SetDomainName(string name)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0xC8);
            cmdData.WriteString(name);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0xCA followed by the raw address bytes, the same layout as the gateway and
        // subnet setters.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0xCA);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData, true);
        }

        // Selector 0xCB followed by config as an unsigned 16-bit value, passed through unchanged.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x47);
            cmdData.WriteByte(0xCB);
            cmdData.WriteUShort(config);
            return Comm.Execute(cmdData, true);
        }

        // Command 0x50 has no selector byte. Device, channel and value are written in that order,
        // so device and channel together pick the output that value goes to.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x50);
            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }

        // Command 0x52 writes the mask flag before the fault code. SetFaultState further down
        // writes code last, after a pad word and the state word, so the two layouts cannot be
        // swapped when editing.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x52);
            cmdData.WriteBool(masked);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }

        // Command 0x53 with leading byte 0x00; SetLEDPanelOutputLatchState below sends the same
        // command with 0x01. The data byte is sent as given.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x53);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(data);
            return Comm.Execute(cmdData, true);
        }

        // Same 0x53 frame as SetUserCardOutputLatchData, with selector 0x01 instead of 0x00.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x53);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(data);
            return Comm.Execute(cmdData, true);
        }

        // From here on every method uses command 0x57 and picks the operation through SubCommand
        // instead of a leading data byte. Subcommand 0x1 carries no real value; the single zero
        // word fills the payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1;
            cmdData.WriteUShort(0x0000); // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x2 lays out these fields in order: state word, a constant zero UInt,
        // address, offset, a zero pad word, value, and a closing zero pad word. The constant and
        // the pads hold their positions in the frame, so removing or reordering any of them shifts
        // every field after it.
        public virtual int SetMemoryAddressValue(ushort state, UInt32 address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x2;
            cmdData.WriteUShort(state);
            cmdData.WriteUInt(0x00000000);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0x0000); // Dummy
            cmdData.WriteUShort(value);
            cmdData.WriteUShort(0x0000); // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Subcommands 0x5, 0x6, 0x7, 0x8 and 0xA share one layout: destination as an unsigned
        // word, then gain and offset as signed words, so negative gains and offsets pass through
        // unchanged. Only the SubCommand value differs among these five setters.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x5;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Same destination, gain and offset layout as the setpoint input setter, under subcommand
        // 0x6.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x6;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Same destination, gain and offset layout, under subcommand 0x7.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x7;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Same destination, gain and offset layout, under subcommand 0x8.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x8;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Same destination, gain and offset layout, under subcommand 0xA.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xA;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0xB takes an action word first. It is 0x0001 here to set the mode, 0x0002 in
        // StartTuneLogging to start with a mode, and 0x0003 in StopTuneLogging to stop. The mode
        // is written second and a zero word closes the frame.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xB;
            cmdData.WriteUShort(0x0001);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x0000);  // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Same frame as SetTuningLogMode except for the action word 0x0002, so the mode is sent
        // again with the start request.
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xB;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x0000);  // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Action 0x0003 carries no mode. The zero UInt takes the place of the mode word and the
        // pad word, so the frame after the action word is as long as in the other two tuning-log
        // methods.
        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xB;
            cmdData.WriteUShort(0x0003);
            cmdData.WriteUInt(0x00000000);  // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0xE sends fanSelection, then a word that is the inverse of the argument: true
        // writes 0x0000 and false writes 0x0001. For example, SetFansEnabled(sel, false) sends sel
        // followed by 0x0001.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xE;
            cmdData.WriteUShort(fanSelection);
            if (enabled == true) { cmdData.WriteUShort(0x0000); }
            else { cmdData.WriteUShort(0x0001); }
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x15 frames have two leading bytes and a four-byte value. The first byte
        // picks the log: 0x00 in the internal-log methods, 0x01 in the communication-log methods.
        // The second byte picks the action: 0x00 enable, 0x01 reset, 0x02 restore defaults, 0x03
        // memory mode, 0x04 buffer mode, 0x05 process status mask. Here the bool becomes 1 or 0 in
        // the value.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            if (enabled) { cmdData.WriteUInt(0x00000001); }
            else { cmdData.WriteUInt(0x00000000); }
            return Comm.Execute(cmdData, true);
        }

        // Same enable frame as the internal-log setter, with log byte 0x01.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);
            if (enabled) { cmdData.WriteUInt(0x00000001); }
            else { cmdData.WriteUInt(0x00000000); }
            return Comm.Execute(cmdData, true);
        }

        // The RAM and NVSRAM resets share action 0x01, and only the value field tells them apart:
        // 0 here, 1 in ResetInternalLogDataNVSRAM. Changing this value turns one reset into the
        // other.
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000000);
            return Comm.Execute(cmdData, true);
        }

        // Log byte 0x01, reset action 0x01 and value 0, the RAM variant for the communication log.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000000);
            return Comm.Execute(cmdData, true);
        }

        // Same log and action bytes as ResetInternalLogDataRAM; only the value 1 differs.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000001);
            return Comm.Execute(cmdData, true);
        }

        // Log 0x01, action 0x01, value 1: the counterpart of ResetCommunicationLogDataRAM with the
        // value changed.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000001);
            return Comm.Execute(cmdData, true);
        }

        // Action 0x02 with a fixed value of 1; the caller supplies nothing.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x00000001);
            return Comm.Execute(cmdData, true);
        }

        // Same restore frame as the internal-log method, with log byte 0x01.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x00000001);
            return Comm.Execute(cmdData, true);
        }

        // Action 0x03 passes mode through as a 32-bit value with no range check.
        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }

        // Memory-mode frame for log byte 0x01; mode is passed unchanged.
        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }

        // Action 0x04 passes mode through as-is.
        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }

        // Communication-log counterpart under action 0x04.
        public virtual int SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }

        // In this file, action 0x05 is sent only for the internal log; mask goes out as an
        // unchanged 32-bit value.
        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);
            cmdData.WriteUInt(mask);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x16 writes nine single-byte fields in parameter order, with enabled through
        // WriteBool. A length byte follows, then the commandData bytes. The length byte is the
        // only field that marks where commandData ends, so it must come directly before the array.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // More than 16 bytes returns -1 before any frame is built, so nothing is sent. This
            // also keeps Convert.ToByte below in range. A null commandData throws here, because
            // Length is read directly.
            if (commandData.Length > 16) { return -1; }
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x16;
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length goes out as one byte: a 5-byte array sends 0x05 and then its five bytes,
            // and an empty array sends 0x00 with no data after it.
            cmdData.WriteByte(Convert.ToByte(commandData.Length));
            cmdData.WriteByteArray(commandData);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x17 sends a port selector, then 0x01 or 0x00 for the flag. The selectors
        // 0x0001, 0x0002 and 0x0004 are passed to WriteByte, so each goes out as one byte despite
        // the four-digit literals.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x0001);
            if (enabled == true) { cmdData.WriteByte(0x01); }
            else { cmdData.WriteByte(0x00); }
            return Comm.Execute(cmdData, true);
        }

        // Same port-enable frame with selector 0x0002.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x0002);
            if (enabled == true) { cmdData.WriteByte(0x01); }
            else { cmdData.WriteByte(0x00); }
            return Comm.Execute(cmdData, true);
        }

        // Same port-enable frame with selector 0x0004.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x0004);
            if (enabled == true) { cmdData.WriteByte(0x01); }
            else { cmdData.WriteByte(0x00); }
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x19 sends RFDriveStatus as a raw word with no mapping.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x19;
            cmdData.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x1B takes an action word, then a four-byte value. The actions are 0x0000
        // freeze, 0x0001 single-shot, 0x0002 reset and 0x0003 frequency-change trigger, and
        // booleans become 1 or 0 in the value.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0000);
            if (freeze) { cmdData.WriteUInt(0x00000001); }
            else { cmdData.WriteUInt(0x00000000); }
            return Comm.Execute(cmdData, true);
        }

        // Sweep-log action 0x0001, with the bool sent as a 1 or 0 value.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0001);
            if (enabled) { cmdData.WriteUInt(0x00000001); }
            else { cmdData.WriteUInt(0x00000000); }
            return Comm.Execute(cmdData, true);
        }

        // Action 0x0002 takes no argument; the zero UInt keeps the frame as long as the other
        // sweep-log actions.
        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUInt(0x00000000);  // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Sweep-log action 0x0003, with the bool sent as a 1 or 0 value.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0003);
            if (enabled) { cmdData.WriteUInt(0x00000001); }
            else { cmdData.WriteUInt(0x00000000); }
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x1D puts a zero pad word between destination and offset, so offset is the
        // third field.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0x0000); // Dummy
            cmdData.WriteUShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x1E writes Destination, MinFrequency and MaxFrequency unchanged.
        // SetRFBiasDAC2CalValues uses the same subcommand and differs only in how it fills the
        // destination word.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1E;
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1E;
            // The destination word is remapped: 0 becomes 0x0002 and any other value becomes
            // 0x0003. For example, Destination 1 is sent as 1 by SetRFBiasDACCalValues but as 3
            // here.
            if (Destination == 0x0) { cmdData.WriteUShort(0x0002); }
            else { cmdData.WriteUShort(0x03); }
            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x20 sends destination, then the thermistor selector, then the signed
        // correction, so negative corrections pass through as-is.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x20;
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(Thermistor);
            cmdData.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x21 sends the destination word, then the delta temperature as a 32-bit
        // scaled integer.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x21;
            cmdData.WriteUShort(Destination);
            // Dividing by 2^8 and then multiplying by 65536 scales by 256 overall: 1.5 becomes 1.5
            // / 256 * 65536 = 384. Convert.ToInt32 rounds to the nearest integer with halves to
            // even. It throws OverflowException outside the Int32 range, which this scale reaches
            // above about 8,388,608 in magnitude, and nothing here catches that exception.
            ThermistorDeltaTemperature /= Convert.ToSingle(Math.Pow(2, 8));
            ThermistorDeltaTemperature *= 65536;
            cmdData.WriteInt(System.Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmdData, true);
        }

        // The float is converted by ByteTools.FixedPointToByteArray, called with 14 and 2, before
        // any frame is built. Only the first two bytes of the result are sent, followed by a zero
        // pad word. SetDCCurrentOffset below does the same under subcommand 0x23.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] voltage;

            try
            {
                voltage = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                // Any exception from the conversion becomes this -1 and nothing is sent; the cause
                // is not passed on to the caller.
                return -1;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x22;
            cmdData.WriteUShort(Destination);
            // The two bytes are written in the order the conversion returned them, index 0 first.
            cmdData.WriteByte(voltage[0]);
            cmdData.WriteByte(voltage[1]);
            cmdData.WriteUShort(0x0000); // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Same conversion and frame as SetDCVoltageOffset, under subcommand 0x23; a failed
        // conversion likewise returns -1 without sending.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] current;

            try
            {
                current = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                // The cause of a conversion failure is dropped here as well; the caller sees only
                // -1.
                return -1;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x23;
            cmdData.WriteUShort(Destination);
            cmdData.WriteByte(current[0]);
            cmdData.WriteByte(current[1]);
            cmdData.WriteUShort(0x0000); // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x30 takes no argument; the zero word fills the payload.
        public virtual int ClearNonVolatileFaults()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x30;
            cmdData.WriteUShort(0x0000); // Dummy
            return Comm.Execute(cmdData, true);
        }

        // Subcommand 0x31 writes a zero pad word, then latchState, then code. Code comes last
        // here, unlike SetFaultMasked under command 0x52, which writes the flag first and code
        // second.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0x0000); // Dummy
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }
    }
}
