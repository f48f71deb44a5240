/*
 * Sends setter and action commands to the device, one command per call. Each method builds an
 * AEBusCmdData for a command code and writes its fields in a fixed order. Most calls use
 * SUB_COMMAND with a SubCommand number, and methods in the same family share leading selector
 * fields. Each method hands the command to Comm.Execute and returns that status, or -1 when a
 * length check fails before anything is sent. The only multi-step path is the signed EEPROM write,
 * which chains four commands and a local signing step and stops at the first status that is not
 * ProtocolErrorLib.E_SUCCESS.
 */
using System;
using VFP.Forms.Statistics;
using VFP.Lib;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434760_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo, 
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatus,
        IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, 
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPSyncInMultiplier,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,

        IDeviceConfig,

        ISyncTech,
        
        ISmithChart,
        
        ILogging,
        
        IMonitor,
        
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        
        
        IPINEdit,
        IExtendedPINEdit,

        ILoopOperation,
        IDACSlider,
        
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,

        ILEDPanel,
        
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,

        IDCFaultLog,

        IMeasurementDelayTimeDualPulsing,

        IEEPROMDigitalSignature,
        IEEPROM,

        ITuningLogDualPulsing,
        ITuningLog,

        ISweepLog,

        IResetStatistics,

        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        IConfigFile,

        IEasyButtonConfigFile,
        IEasyButton,

        IAutoRunDualPulsing,
        IAutoRun
    {
        #region Interface Methods

        // Sends sub-command 7 with three 16-bit fields: the unsigned destination, then the signed
        // gain, then the signed offset. The Comm.Execute status comes back unchanged, so callers
        // compare it with ProtocolErrorLib.E_SUCCESS themselves. The delivered-power (8) and
        // DC-bias (10) setters below use the same layout.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommLibrary.AECommands.SUB_COMMAND);
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteShort(gain);                       // gain
            cmd.WriteShort(offset);                     // offset
            return Comm.Execute(cmd, true);
        }

        // Same destination, gain, offset payload as the reflected-power setter; only sub-command 8
        // differs, so that number alone decides which input the values reach.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommLibrary.AECommands.SUB_COMMAND);
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteShort(gain);                       // gain
            cmd.WriteShort(offset);                     // offset
            return Comm.Execute(cmd, true);
        }

        // Sub-command 10 with the same layout. Gain and offset are both short, so swapping them at
        // a call site compiles and is sent without complaint.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommLibrary.AECommands.SUB_COMMAND);
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteShort(gain);                       // gain
            cmd.WriteShort(offset);                     // offset
            return Comm.Execute(cmd, true);
        }


        // Sub-command 0x0B takes an action word, the mode word and a trailing zero word. Action 1
        // is used here, 2 by StartTuneLogging and 3 by StopTuneLogging, so all three keep a
        // six-byte payload.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0001);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Action word 2 carries the caller's mode. The trailing word is zero, as in
        // SetTuningLogMode, and the mode is not checked here.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Action 3 is followed by one 32-bit zero instead of a mode word and a zero word. Either
        // way 2 + 4 bytes follow the action, so the field layout matches the start and set-mode
        // calls.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x0B;
            cmd.WriteUShort(0x0003);
            cmd.WriteUInt(0x00000000);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 14 sends the fan selection word, then a 16-bit word holding one of the two
        // AEBoolean values. The enabled argument picks which of the two is written.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 14;
            cmd.WriteUShort(fanSelection);
            if (enabled)
                cmd.WriteUShort((ushort)AEBoolean.FALSE);
            else
                cmd.WriteUShort((ushort)AEBoolean.TRUE);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x15 serves every logging method down to the status mask. The first byte is
        // 0 in the internal-log methods and 1 in the communication-log ones. The second byte picks
        // the action (0 enable, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer mode, 5
        // status mask), and a 32-bit value follows. Here action 0 carries 1 or 0.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)0);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Same enable action as SetInternalLoggingEnabled; only the first selector byte changes to
        // 1.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)0);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Action 1 resets stored log data. The 32-bit value picks the store: 0 in the RAM resets
        // and 1 in the NVSRAM resets.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)1);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Bytes 1, 1 and value 0: the communication log, the reset action and the RAM store.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)1);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // The same action bytes as the internal RAM reset, so the two differ only in the last four
        // bytes, value 1 instead of 0.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)1);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        // Bytes 1, 1 and value 1 cover the last of the four combinations of log and store for the
        // reset action.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)1);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        // Action 2 always sends the fixed value 1; no caller input reaches the device.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)2);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        // Counterpart of the internal restore with selector byte 1 and the same fixed value 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)2);
            cmd.WriteUInt(1);
            return Comm.Execute(cmd, true);
        }

        // Action 3 passes the caller's mode through as a 32-bit value with no range check. A value
        // the device refuses shows up only in the returned status.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)3);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Action 3 with selector 1, so both logs take their memory mode through the same field.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)3);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Action 4 sets the buffer mode. Like the memory mode, it is forwarded as given.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)4);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Selector 1 with action 4. The mode value is sent unchanged.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)1);
            cmd.WriteByte((byte)4);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Action 5 sends the whole 32-bit mask as given. Which bits mean what is decided by the
        // device, not by this code.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x15;
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)5);
            cmd.WriteUInt(mask);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x16 configures one logging event. It writes, in order: the event number,
        // the enabled flag, polarity, list control, time base, pre-trigger and post-trigger
        // counts, RF logging mode and command number. A length byte and the command data bytes
        // follow.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl,
            byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber,
            byte[] commandData)
        {
            // More than 16 bytes of command data returns -1 before any command is built. A null
            // array throws NullReferenceException at the Length check.
            if (commandData.Length > 16)
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x16;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The length byte comes before the data so the device can find where the data ends.
            // The 16-byte cap keeps the cast exact; for example, 16 bytes give 0x10 followed by
            // sixteen data bytes.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x17 takes a port byte, then a 1 or 0 byte. The port values in these three
        // methods are 1, 2 and 4, each a different single bit.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x17;
            cmd.WriteByte((byte)1);
            if (enabled)
                cmd.WriteByte((byte)1);
            else
                cmd.WriteByte((byte)0);
            return Comm.Execute(cmd, true);
        }

        // Port byte 0x02, with the same 1 or 0 state byte as the other port setters.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x02);
            if (enabled)
                cmd.WriteByte((byte)1);
            else
                cmd.WriteByte((byte)0);
            return Comm.Execute(cmd, true);
        }

        // Port byte 0x04. Only one port is switched per call, so enabling several takes separate
        // calls.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x04);
            if (enabled)
                cmd.WriteByte((byte)1);
            else
                cmd.WriteByte((byte)0);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x1B takes a SweepLogConfiguration selector word, then a 32-bit value. Here
        // freeze maps to 1 or 0.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort((ushort)SweepLogConfiguration.FreezeSweepLog);
            if(freeze)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Same two-field layout with the single-shot selector. Enabled becomes 1 or 0 in the
        // 32-bit field.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort((ushort)SweepLogConfiguration.EnableSingleShotMode);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Reset has no argument, so the 32-bit field is sent as zero to keep the
        // selector-plus-value layout of the other sweep-log calls.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort((ushort)SweepLogConfiguration.ResetSweepLog);
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Frequency-change trigger selector with 1 or 0, in the same layout as the freeze and
        // single-shot calls.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort((ushort)SweepLogConfiguration.EnableFrequencyChangeTrigger);
            if (enabled)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 29 sends three words: the destination, a zero index word (the existing
        // comment calls it non-indexed), then the offset. Sub-command 51 uses the same form, while
        // sub-command 50 has no index word.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 29;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteUShort(0);                     // non-indexed
            cmd.WriteUShort(offset);                     // offset
            return Comm.Execute(cmd, true);
        }


        // Sub-command 39 writes one 16-bit value at a register offset on the selected FPGA.
        // Neither the offset nor the value is range-checked here.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 39;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }


        // Sub-command 0x30 carries a single zero word, so the call takes no input.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x30;
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x31 is shared by the fault and warning setters. The SubCommandIndex word
        // picks which kind, then the latch state follows. The code argument comes first in the
        // signature but is written last.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort((ushort)SubCommandIndex.FAULT);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        // Identical to SetFaultState except for the WARNING index word. The latch state still
        // comes before the code on the wire.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort((ushort)SubCommandIndex.WARNING);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 50 sends just the destination and the scale factor, with no zero index word
        // between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 50;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteUShort(scaleFactor);                     // scale factor
            return Comm.Execute(cmd, true);
        }

        // Sub-command 51 uses the three-word destination, zero index, value form of sub-command
        // 29.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 51;
            cmd.WriteUShort(destination);                     // destination
            cmd.WriteUShort(0);                     // non indexed
            cmd.WriteUShort(value);                     // calibration value
            return Comm.Execute(cmd, true);
        }

        // Sub-command 0x45 with a single zero word, the same shape as ClearNonVolatileFaults under
        // a different number.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 0x45;
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 78 is shared with SetFastDAQDebugChannelVariable. The first word here is
        // fixed at 0, and the same field holds the channel there. So
        // SetFastDAQDebugChannelVariable(0, 5) and SetFastDAQDebugMode(5) send identical bytes.
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 78;
            cmd.WriteUShort(0);                     // non indexed
            cmd.WriteUShort(mode);                     // value
            return Comm.Execute(cmd, true);
        }

        // The channel goes in the first word and the variable selection in the second. No range
        // check is applied to either.
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 78;
            cmd.WriteUShort(channel);                     // channel
            cmd.WriteUShort(variableSelect);                     // variable
            return Comm.Execute(cmd, true);
        }

        // Sub-command 99 carries newline-terminated text lines, one per call; this one sends "M0".
        public virtual int SetMuxSelect()
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("M0\n");
            return Comm.Execute(cmd, true);
        }

        // Sends the text line "R" on sub-command 99.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("R\n");
            return Comm.Execute(cmd, true);
        }

        // Sends the text line "EC" on sub-command 99.
        public virtual int EraseConfig1()
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("EC\n");
            return Comm.Execute(cmd, true);
        }

        // Sends the text line "ED". It differs from EraseConfig1 only in the second letter.
        public virtual int EraseConfig2()
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("ED\n");
            return Comm.Execute(cmd, true);
        }

        // Builds one line from three writes: "P", the record text unchanged and unchecked, then
        // the newline.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("P");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return Comm.Execute(cmd, true);
        }

        // Same line form as ProgramHexRecord with a leading "V", so the same record text can be
        // sent again to check it.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 99;
            cmd.WriteString("V");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");
            return Comm.Execute(cmd, true);
        }

        // Sub-command 249 with the mode as its only word. The value is not checked.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)AECommands.SUB_COMMAND);
            cmd.SubCommand = 249;
            cmd.WriteUShort(mode);                     // calibration mode
            return Comm.Execute(cmd, true);
        }

        // EEPROM_WRITE uses a fixed-size frame: the address, the length byte, then the data padded
        // with zeros to 248 bytes. Module id, block offset, the calibrated flag, checksum option 3
        // and pad option 0 follow. For example, 10 data bytes get 238 zero bytes of filler.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // More than 248 bytes returns -1 without sending. A null array throws
            // NullReferenceException here.
            if(data.Length > 248) return -1;

            const byte pad_none = 0;
            const byte checksum_all = 3;

            //wirite data
            AEBusCmdData cmdData = new AEBusCmdData((Byte)AECommands.EEPROM_WRITE);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(checksum_all);
            cmdData.WriteByte(pad_none);

            int status = Comm.Execute(cmdData, true);
            return status;
        }

        // Signed write in five steps: write the data, request a PIN table with DIGITAL_SIGNATURE,
        // read the block back with BLOCK_READ, sign it locally with AEUtility.SignTab, then write
        // the 16 signature bytes at digitalSignatureAddr. A failure after the first write returns
        // at once, leaving the data written without a new signature.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248) return -1;

            #region constants
            const byte pad_none = 0;
            const byte digitalSignature_abi0 = 0;
            const byte checksum_all = 3;

            // This constant fills the calibrated-flag slot of the signature write frame.
            const byte eraseDigitalSignature = 0x00;
            
            #endregion
            
            //wirite data
            AEBusCmdData cmdData = new AEBusCmdData((Byte)AECommands.EEPROM_WRITE);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);      //fill the write buffer up to 248 bytes
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(checksum_all);
            cmdData.WriteByte(pad_none);

            int status = Comm.Execute(cmdData, true);
            // Signing is skipped when the data write fails, and the device status is returned as
            // is.
            if (status != ProtocolErrorLib.E_SUCCESS) return status;

            //generate PIN table
            AEBusCmdData generatePinTable = new AEBusCmdData((Byte)AECommands.DIGITAL_SIGNATURE);
            // The single argument byte 3 is labelled EEPROM by the existing comment. The PIN table
            // is read from the reply.
            generatePinTable.WriteByte(0x03);                 //abi  EEPROM = 3
            status = Comm.Execute(generatePinTable, true);
            if (status != ProtocolErrorLib.E_SUCCESS) return status;

            byte[] pinTable = new byte[6]; // 6 bytes of pin
            // Only the first 6 reply bytes are kept. A reply shorter than 6 bytes makes Array.Copy
            // throw ArgumentException.
            Array.Copy(generatePinTable.ReceivedData, pinTable, 6);
                       
            //read EEPROM block to obtain checksum
            AEBusCmdData blockToChecksum = new AEBusCmdData((Byte)AECommands.BLOCK_READ);
            blockToChecksum.WriteByte(moduleID);
            blockToChecksum.WriteByte(blockOffset);
            // Type byte 3 follows the module id and block offset, so the same block just written
            // is read back.
            blockToChecksum.WriteByte(0x03);  //type
            
            status = Comm.Execute(blockToChecksum, true);
            if (status != ProtocolErrorLib.E_SUCCESS) return status;

            //sign table - digital signature address to pin address - use pin table representation
            status = AEUtility.SignTab(blockToChecksum.ReceivedData, digitalSignatureAddr, pinTable, 4); //address location of pin in configuration table
            if (status != ProtocolErrorLib.E_SUCCESS) return status;
            

            byte[] digitalSigniture = new byte[16]; // 16 bytes of signed up signiture
            // Copies from digitalSignatureAddr into the start of the new array, since
            // digitalSignature_abi0 is 0. If the address plus 16 runs past the buffer, Array.Copy
            // throws.
            Array.Copy(blockToChecksum.ReceivedData, digitalSignatureAddr, digitalSigniture, digitalSignature_abi0, 16);

            //write signature            
            cmdData = new AEBusCmdData((Byte)AECommands.EEPROM_WRITE);
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(digitalSigniture);
            // 232 = 248 - 16, so the signature frame keeps the same 248-byte data field as the
            // first write.
            cmdData.WriteZeroFiller(232);                   //fill the write buffer up to 248 bytes
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            // The calibrated-flag slot is written as 0 for the signature write, whatever
            // writeCalibrated was for the data.
            cmdData.WriteByte(eraseDigitalSignature);                    //not calibrated
            cmdData.WriteByte(checksum_all);
            cmdData.WriteByte(pad_none);
            
            status = Comm.Execute(cmdData, true);
            return status;
        }

        // Sends LOOP_CONTROL_MODE with the mode as one byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.LOOP_CONTROL_MODE);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        // PULSE_FREQ carries only the 32-bit value. The tenths form adds a leading 0x01 byte, and
        // that byte is all that separates the two.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.PULSE_FREQ);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }

        // Adds the 0x01 byte before the 32-bit frequency, using the same command code as
        // SetPulseFrequency.
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.PULSE_FREQ);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // PULSE_DUTYCYCLE with one 16-bit value. The tenths form below adds a 0x01 byte in front.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.PULSE_DUTYCYCLE);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        // Same leading 0x01 scheme as SetPulseFrequencyTenths, followed by the 16-bit duty cycle.
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.PULSE_DUTYCYCLE);
            cmd.WriteByte(0x01);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        // CUSTOMER_MEASUREMENT sends the destination and matrix bytes, then eight signed 16-bit
        // coefficients: the real set, then the reactive set, each in K11, K12, K21, K22 order.
        // That is 2 + 8 × 2 = 18 bytes.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.CUSTOMER_MEASUREMENT);
            cmd.WriteByte(destination);
            cmd.WriteByte(matrix);
            cmd.WriteShort(realK11);
            cmd.WriteShort(realK12);
            cmd.WriteShort(realK21);
            cmd.WriteShort(realK22);
            cmd.WriteShort(reacK11);
            cmd.WriteShort(reacK12);
            cmd.WriteShort(reacK21);
            cmd.WriteShort(reacK22);
            return Comm.Execute(cmd, true);
        }

        // Overrides the base class. The PIN text is followed by zero filler up to 32 minus its
        // character count; for example, "1234" gets 28 zero bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommands.PIN_CHANGE);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmd, true);
        }

        #endregion /* Interface Methods */
    }
}
