/*
 * Builds and sends write and control commands for this device over the shared Comm channel. Each
 * method creates a new AEBusCmdData with a command byte, sets a SubCommand where needed, and
 * appends fields in a fixed order. It then returns the int from Comm.Execute unchanged. Most
 * methods make a single exchange; the signed EEPROM write chains four and stops at the first
 * nonzero result. Oversized arrays make a method return -1 before anything is sent, and the
 * methods keep no values of their own between calls.
 */
using System;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434744_A00 : AEDevice, IPowerOnOff,
            IFrequencyReadoutSingleDualPulsing,
            IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing,
            IRegulationMode, IControlMode,
            ISetpoint, ISetpointDualLevelPulsing,
            IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
            IFenneRo, IProcessStatus, IFaultsWarnings,
            IOutputVoltageCurrentDualPulsingControl,
            IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2,
            IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2, IMediumFrequencyInput, ISerialPort,
            IPowerLimitsCorrectionCoeff, IPowerLimits,
            INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode,
            ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
            IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly,
            IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
            IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
            IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
            IMeasuredPulsingParameters,
            IPulseWarningErrorThreshold,
            IPulseWarningFaultStatus,
            IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
            IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
            IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
            IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
            IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            IFrequencyBasicMultiLevelPulsing,
            IFrequencyBasic,
            ITuningParametersDualLevelPulsing,
            IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
            IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
            ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
            IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
            IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
            ISetpointChangeMaskTime, IUnlockedFaultLatchState, IMatchControlMode, IMatchFactoryRestoreControl,
            IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode, IDeviceConfig, ISyncTech, ISmithChart, ILogging,
            IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
            IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit,
            ITemporaryPINEdit, IExtendedTemporaryPINEdit,
            ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementDataADC,
            IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase, IInputLatchData, IOutputLatchData,
            IUserCardSetpointInput,
            IUserCardDCBiasInput,
            IForwardPowerDAC,
            IReflectedPowerDAC,
            IDeliveredPowerDAC,
            IColdplateWaterThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
            IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
            ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
            IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics,
            IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
            IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
        {
            #region Logging Related

            // Turns communication logging on or off with one 0x57/0x15 frame: a log selector byte
            // 0x01, an action byte 0x00, then a four-byte value of 1 or 0. Every setter in this
            // group uses that six-byte layout, so reordering the writes changes which field the
            // device reads each value from.
            public virtual int SetCommunicationLoggingEnabled(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                // In the 0x15 group, the first byte is 0x00 in every method named for internal
                // logging and 0x01 in every method named for communication logging. The second
                // byte picks the action: 0x00 enable, 0x01 reset, 0x02 restore defaults, 0x03
                // memory mode, 0x04 buffer mode and 0x05 process status mask.
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x00);
                // The bool is sent as a full 32-bit word rather than one byte, so the value field
                // keeps the same width as in the mode and mask setters of this group.
                if (enabled == true) aebusCmdObj.WriteUInt(0x00000001);
                else aebusCmdObj.WriteUInt(0x00000000);

                return Comm.Execute(aebusCmdObj, true);
            }

            // The resets differ only in the selector byte and the trailing word: RAM resets send 0
            // and NVSRAM resets send 1. For example, ResetInternalLogDataRAM sends 0x00, 0x01, 0,
            // while ResetCommunicationLogDataNVSRAM sends 0x01, 0x01, 1.
            public virtual int ResetInternalLogDataRAM()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteUInt(0x00000000);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int ResetCommunicationLogDataRAM()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteUInt(0x00000000);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Same selector and action bytes as ResetInternalLogDataRAM; only the trailing word
            // differs, 1 here against 0 there.
            public virtual int ResetInternalLogDataNVSRAM()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteUInt(0x00000001);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int ResetCommunicationLogDataNVSRAM()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteUInt(0x00000001);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Restoring defaults uses action byte 0x02 with a fixed trailing word of 1, so the
            // caller supplies no value.
            public virtual int RestoreInternalLoggingDefaultConfiguration()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x02);
                aebusCmdObj.WriteUInt(0x00000001);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int RestoreCommunicationLoggingDefaultConfiguration()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x02);
                aebusCmdObj.WriteUInt(0x00000001);
                return Comm.Execute(aebusCmdObj, true);
            }

            // The caller's mode is passed straight through as the 32-bit value, with no range
            // check on this side.
            public virtual int SetInternalLoggingMemoryMode(uint mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x03);
                aebusCmdObj.WriteUInt(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetCommunicationLoggingMemoryMode(uint mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x03);
                aebusCmdObj.WriteUInt(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Buffer mode uses action byte 0x04, and the mode is sent unchecked as in the
            // memory-mode setters.
            public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x04);
                aebusCmdObj.WriteUInt(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x01);
                aebusCmdObj.WriteByte(0x04);
                aebusCmdObj.WriteUInt(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            // The mask is sent exactly as given, and no bits are interpreted here. Action byte
            // 0x05 is built only with selector 0x00 in these setters.
            public virtual int SetInternalLoggingProcessStatusMask(uint mask)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x15;
                aebusCmdObj.WriteByte(0x00);
                aebusCmdObj.WriteByte(0x05);
                aebusCmdObj.WriteUInt(mask);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Configures one trigger event under subcommand 0x16. It writes nine single-byte
            // fields, with the bool written by WriteBool, then a length byte and the command
            // bytes. A commandData longer than 16 returns -1 before any frame is built. A null
            // commandData throws NullReferenceException at the Length check.
            public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
            {
                if (commandData.Length > 16) return -1;

                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x16;
                aebusCmdObj.WriteByte(eventNumber);
                aebusCmdObj.WriteBool(enabled);
                aebusCmdObj.WriteByte(polarity);
                aebusCmdObj.WriteByte(listControl);
                aebusCmdObj.WriteByte(timeBase);
                aebusCmdObj.WriteByte(preTriggerEvents);
                aebusCmdObj.WriteByte(postTriggerEvents);
                aebusCmdObj.WriteByte(rfLoggingMode);
                aebusCmdObj.WriteByte(commandNumber);
                // The length byte, at most 16 after the guard, comes before the variable-length
                // data. With a 5-byte commandData this writes 5 and then those 5 bytes, and
                // nothing pads the frame out to 16.
                aebusCmdObj.WriteByte((byte)commandData.Length);
                aebusCmdObj.WriteByteArray(commandData);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Subcommand 0x17 takes an interface selector byte followed by a one-byte flag. The
            // three setters use selectors 0x01, 0x02 and 0x04, and each call sends exactly one
            // selector.
            public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x17;
                aebusCmdObj.WriteByte(0x01);
                // Unlike the 0x15 group, the flag here is a single byte rather than a 32-bit word.
                if (enabled == true) aebusCmdObj.WriteByte(0x01);
                else aebusCmdObj.WriteByte(0x00);

                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x17;
                aebusCmdObj.WriteByte(0x02);
                if (enabled == true) aebusCmdObj.WriteByte(0x01);
                else aebusCmdObj.WriteByte(0x00);

                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x17;
                aebusCmdObj.WriteByte(0x04);
                if (enabled == true) aebusCmdObj.WriteByte(0x01);
                else aebusCmdObj.WriteByte(0x00);

                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Sweep Log

            // Sweep-log commands under 0x1B start with a 16-bit action word: 0 freeze, 1 single
            // shot, 2 reset and 3 frequency-change trigger. A 32-bit value follows, 1 for true and
            // 0 for false.
            public virtual int SetSweepLogFreeze(bool freeze)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x1B;
                aebusCmdObj.WriteUShort(0x0000);
                if (freeze == true) aebusCmdObj.WriteUInt(0x00000001);
                else aebusCmdObj.WriteUInt(0x00000000);

                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetSweepLogSingleShotMode(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x1B;
                aebusCmdObj.WriteUShort(0x0001);
                if (enabled == true) aebusCmdObj.WriteUInt(0x00000001);
                else aebusCmdObj.WriteUInt(0x00000000);

                return Comm.Execute(aebusCmdObj, true);
            }

            // Reset still sends the 32-bit value field, fixed at 0, so its frame has the same
            // six-byte length as the other sweep-log setters.
            public virtual int ResetSweepLog()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x1B;
                aebusCmdObj.WriteUShort(0x0002);
                aebusCmdObj.WriteUInt(0x00000000);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x1B;
                // Action word 3 with the same 1-or-0 value encoding as the freeze and single-shot
                // setters.
                aebusCmdObj.WriteUShort(0x0003);
                if (enabled == true) aebusCmdObj.WriteUInt(0x00000001);
                else aebusCmdObj.WriteUInt(0x00000000);

                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - CEX

            //Phase Calibration

            public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
            {
                // The phase offset frame under 0x1D is destination, a fixed zero word, then
                // offset, six bytes in all. SetCEXOutputPhaseCalibrationValue uses the same layout
                // under 0x33, while the amplitude scale factor under 0x32 has no zero word.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x1D;
                aebusCmdObj.WriteUShort(destination);
                aebusCmdObj.WriteUShort(0);
                aebusCmdObj.WriteUShort(offset);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - DC Section

            // Writes one 16-bit value to the register chosen by fpgaSelection and offset. All
            // three fields are sent unchecked, in the order selection, offset, value.
            public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x27;
                aebusCmdObj.WriteUShort(fpgaSelection);
                aebusCmdObj.WriteUShort(offset);
                aebusCmdObj.WriteUShort(value);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - Masked Faults

            // Clearing non-volatile faults sends only a zero word under 0x30.
            public virtual int ClearNonVolatileFaults()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x30;
                aebusCmdObj.WriteUShort(0x0000);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Subcommand 0x31 uses one layout for faults and warnings: a kind word (0 in
            // SetFaultState, 1 in SetWarningState), then latchState, then code. The wire order
            // puts latchState before code, the reverse of the parameter order. So
            // SetFaultState(0x0123, 1) sends 0, 1, 0x0123.
            public virtual int SetFaultState(ushort code, ushort latchState)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x31;
                aebusCmdObj.WriteUShort(0x0000);
                aebusCmdObj.WriteUShort(latchState);
                aebusCmdObj.WriteUShort(code);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Identical to SetFaultState except for the leading kind word 1.
            public virtual int SetWarningState(ushort code, ushort latchState)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x31;
                aebusCmdObj.WriteUShort(0x0001);
                aebusCmdObj.WriteUShort(latchState);
                aebusCmdObj.WriteUShort(code);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - CEX

            //Output Calibration

            public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
            {
                // The amplitude scale factor frame is only four bytes, destination and then
                // scaleFactor, with no zero word in between.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x32;
                aebusCmdObj.WriteUShort(destination);
                aebusCmdObj.WriteUShort(scaleFactor);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                // Same destination, zero word, value layout as the 0x1D phase offset, under
                // subcommand 0x33.
                aebusCmdObj.SubCommand = 0x33;
                aebusCmdObj.WriteUShort(destination);
                aebusCmdObj.WriteUShort(0);
                aebusCmdObj.WriteUShort(value);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - DC Fault Log

            // Clearing the DC latched fault log sends a single zero word under 0x45.
            public virtual int ClearDCLatchedFaultLog()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x45;
                aebusCmdObj.WriteUShort(0x0000);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion


            #region Technical - Fast DAQ Debug

            // SetFastDAQDebugMode(m) writes 0 then m, which is byte for byte the frame that
            // SetFastDAQDebugChannelVariable(0, m) writes. Channel word 0 therefore carries both
            // meanings on the wire.
            public virtual int SetFastDAQDebugMode(ushort mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x4E;
                aebusCmdObj.WriteUShort(0x0000);
                aebusCmdObj.WriteUShort(mode);
                 return Comm.Execute(aebusCmdObj, true);   
            }

            // Channel and variable selection are sent as two unchecked 16-bit words under 0x4E.
            public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x4E;
                aebusCmdObj.WriteUShort(channel);
                aebusCmdObj.WriteUShort(variableSelect);
                return Comm.Execute(aebusCmdObj, true);   
            }

            #endregion


            #region Reserved for Decimator Debugging Purposes Only

            // Subcommand 0x63 of 0x57 carries newline-terminated text commands rather than binary
            // fields; this one sends the fixed text "M0\n". It is distinct from the command byte
            // 0x63 that SetPINNumber uses.
            public virtual int SetMuxSelect()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("M0\n");

                return Comm.Execute(aebusCmdObj, true);   
            }

            #endregion

            #region Reserved for Bootloader

            // The bootloader helpers send short fixed strings, "R\n", "EC\n" and "ED\n", each as
            // one text frame under 0x57/0x63.
            public virtual int ResetConfigAddressPointer()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("R\n");

                return Comm.Execute(aebusCmdObj, true);   
            }

            public virtual int EraseConfig1()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("EC\n");

                return Comm.Execute(aebusCmdObj, true);   
            }

            public virtual int EraseConfig2()
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("ED\n");

                return Comm.Execute(aebusCmdObj, true);   
            }

            // Writes "P", the caller's record and "\n" in three steps, so the terminator always
            // follows the record. The record text is not checked or parsed here, so one that
            // already ends in a newline produces two.
            public virtual int ProgramHexRecord( string hexString )
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("P");
                aebusCmdObj.WriteString(hexString);
                aebusCmdObj.WriteString("\n");
                return Comm.Execute(aebusCmdObj, true);   
            }

            // Same framing as ProgramHexRecord with "V" in place of "P"; the returned code is the
            // only output.
            public virtual int VerifyHexRecord(string hexString)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0x63;
                aebusCmdObj.WriteString("V");
                aebusCmdObj.WriteString(hexString);
                aebusCmdObj.WriteString("\n");
                return Comm.Execute(aebusCmdObj, true);   
            }

            #endregion


            #region Reserved for manufacturing calibration

            // Calibration mode is a single unchecked 16-bit word under subcommand 0xF9.
            public virtual int SetCalibrationMode(ushort mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x57);
                aebusCmdObj.SubCommand = 0xF9;
                aebusCmdObj.WriteUShort(mode);
                return Comm.Execute(aebusCmdObj, true);   
            }

            #endregion

            #region EEPROM Access

            // Writes up to 248 bytes into an EEPROM block with command 0x5A. The data field is
            // always padded to 248 bytes, so the frame is fixed at 255 bytes: address, length, 248
            // data bytes, moduleID, blockOffset, the writeCalibrated flag, the constant 3 and a
            // zero. More than 248 bytes returns -1 without sending.
            public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
            {
                if (data.Length > 248) return -1;
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x5A);
                //append data for write
                aebusCmdObj.WriteByte(address);
                aebusCmdObj.WriteByte((byte)data.Length);
                aebusCmdObj.WriteByteArray(data);
                //fill with 0's
                aebusCmdObj.WriteZeroFiller(248 - data.Length);
                aebusCmdObj.WriteByte(moduleID);
                aebusCmdObj.WriteByte(blockOffset);
                aebusCmdObj.WriteBool(writeCalibrated);
                aebusCmdObj.WriteByte(3);
                aebusCmdObj.WriteByte(0);     //Don't save to flash
                int ret = Comm.Execute(aebusCmdObj, true);
                return ret;
            }

            // Writes the data and then a digital signature, in four exchanges in order. These are
            // the data write, a 0xCC read of six reference bytes, a 0xBE read of the table, and a
            // 16-byte signature write. Each step returns the first nonzero result, so a failure
            // after the first write leaves the data sent with no signature frame.
            public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated,
                byte digitalSignatureAddr, byte[] data)
            {
                if (data.Length > 248) return -1;
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x5A);
                //append data for write
                aebusCmdObj.WriteByte(address);
                aebusCmdObj.WriteByte((byte)data.Length);
                aebusCmdObj.WriteByteArray(data);
                //fill with 0's
                aebusCmdObj.WriteZeroFiller(248 - data.Length);
                aebusCmdObj.WriteByte(moduleID);
                aebusCmdObj.WriteByte(blockOffset);
                aebusCmdObj.WriteBool(writeCalibrated);
                aebusCmdObj.WriteByte(3);
                aebusCmdObj.WriteByte(0);     //Don't save to flash
                int ret = Comm.Execute(aebusCmdObj, true);
                // Returning here means no reference read or signature write follows a data write
                // that came back nonzero.
                if (ret != 0) return ret;
                //Read Reference Bytes for Digital Signature
                aebusCmdObj = new AEBusCmdData((byte)0xCC);
                aebusCmdObj.WriteByte(3);      //Reference bytes from 3E
                ret = Comm.Execute(aebusCmdObj, true);
                if (ret != 0) return ret;
                byte[] refBytes = new byte[6];
                // Only the first six received bytes are kept as refBytes; Array.Copy throws
                // ArgumentException if ReceivedData holds fewer than six.
                Array.Copy(aebusCmdObj.ReceivedData, refBytes, 6);
                //Read EEPROM Table for all data
                aebusCmdObj = new AEBusCmdData((byte)0xBE);
                aebusCmdObj.WriteByte(moduleID);
                aebusCmdObj.WriteByte(blockOffset);
                aebusCmdObj.WriteByte(3);
                // This read repeats moduleID and blockOffset with the constant 3, and its
                // ReceivedData is the buffer handed to SignTab.
                ret = Comm.Execute(aebusCmdObj, true);
                if (ret != 0) return ret;
                //Calculate Hash signature
                ret = AEUtility.SignTab(aebusCmdObj.ReceivedData,
                    digitalSignatureAddr, refBytes, 4);
                // SignTab receives the table buffer, the signature address, the six reference
                // bytes and the count 4. A nonzero result ends the method before any signature is
                // written.
                if (ret != 0) return ret;
                byte[] b = new byte[16];
                // The 16 bytes at digitalSignatureAddr are copied from the same buffer SignTab was
                // given, so they are whatever that buffer holds after the call.
                // digitalSignatureAddr plus 16 must fall within ReceivedData, or Array.Copy
                // throws.
                Array.Copy(aebusCmdObj.ReceivedData, digitalSignatureAddr, b, 0, 16);
                //Write Digital Signature to input block
                aebusCmdObj = new AEBusCmdData((byte)0x5A);
                aebusCmdObj.WriteByte(digitalSignatureAddr);
                // Length byte 0x10 matches the 16 signature bytes, and 232 filler bytes bring the
                // data field to 248. This gives the same 255-byte layout as the first write, but
                // the flag byte is a fixed 0 rather than writeCalibrated.
                aebusCmdObj.WriteByte(0x10);
                aebusCmdObj.WriteByteArray(b);
                aebusCmdObj.WriteZeroFiller(232);
                aebusCmdObj.WriteByte(moduleID);
                aebusCmdObj.WriteByte(blockOffset);
                aebusCmdObj.WriteByte(0);     // write input block
                aebusCmdObj.WriteByte(3);
                aebusCmdObj.WriteByte(0);     //Don't save to flash
                ret = Comm.Execute(aebusCmdObj, true);
                return ret;
            }

            #endregion

            #region Multi-Level Pulsing

            // The multi-level pulsing setters use their own command bytes with no subcommand, and
            // each one writes its arguments unchecked.
            public virtual int SetLoopControlMode(byte mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x5C);
                aebusCmdObj.WriteByte(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetPulseFrequency(uint freq)
            {
                // Pulse frequency goes out as a 32-bit word, while duty cycle under 0x60 goes out
                // as 16 bits.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x5D);
                aebusCmdObj.WriteUInt(freq);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetPulseDutyCycle(ushort dutyCycle)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x60);
                aebusCmdObj.WriteUShort(dutyCycle);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, ushort pinSelect,
                short realK11, short realK12, short realK21, short realK22,
                short reacK11, short reacK12, short reacK21, short reacK22)
            {
                // Sends two 2x2 coefficient sets under 0x62 in a 20-byte frame. After destination,
                // matrix and pinSelect come the four real coefficients K11, K12, K21, K22, then
                // the four reactive ones in the same order. Fields carry no tags, so swapping any
                // two writes silently exchanges matrix entries.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x62);
                aebusCmdObj.WriteByte(destination);
                aebusCmdObj.WriteByte(matrix);
                aebusCmdObj.WriteUShort(pinSelect);
                aebusCmdObj.WriteShort(realK11);
                aebusCmdObj.WriteShort(realK12);
                aebusCmdObj.WriteShort(realK21);
                aebusCmdObj.WriteShort(realK22);
                aebusCmdObj.WriteShort(reacK11);
                aebusCmdObj.WriteShort(reacK12);
                aebusCmdObj.WriteShort(reacK21);
                aebusCmdObj.WriteShort(reacK22);
                return Comm.Execute(aebusCmdObj, true);
            }

            public override int SetPINNumber(string PIN)
            {
                // Sends word 0x0100, the PIN text, then 32 minus PIN.Length zero bytes. For an
                // 8-character PIN that is 24 filler bytes.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x63);
                aebusCmdObj.WriteUShort(0x0100);
                aebusCmdObj.WriteString(PIN);
                aebusCmdObj.WriteZeroFiller(32 - PIN.Length);
                return Comm.Execute(aebusCmdObj, true);
            }

            public override int SetPINNumber(ushort section, string PIN)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x63);
                // The section is added to 0x0100, so section 2 sends 0x0102, and section 0 sends
                // the same frame as the single-argument overload.
                aebusCmdObj.WriteUShort((ushort)(0x0100 + section));
                aebusCmdObj.WriteString(PIN);
                aebusCmdObj.WriteZeroFiller(32 - PIN.Length);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetFrequencyStepMinimum(uint min)
            {
                // Command 0x76 groups tuning settings by subcommand: 0x01 and 0x02 step minimum
                // and maximum, 0x03 and 0x04 step gains, 0x06 and 0x07 gamma thresholds, 0x08
                // tuning count and 0x0F ignition mode. The step limits are 32-bit and the rest are
                // 16-bit, and nothing here checks that min does not exceed max.
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x01;
                aebusCmdObj.WriteUInt(min);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetFrequencyStepMaximum(uint max)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x02;
                aebusCmdObj.WriteUInt(max);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetStepUpGain(ushort gain)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x03;
                aebusCmdObj.WriteUShort(gain);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetStepDownGain(ushort gain)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x04;
                aebusCmdObj.WriteUShort(gain);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetGammaThresholdHigh(ushort threshold)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x06;
                aebusCmdObj.WriteUShort(threshold);
                return Comm.Execute(aebusCmdObj, true);
            }

            // This overload puts a control word before the threshold. State 0 sends 0x2, state 1
            // sends 0x1, and any other value, such as -1 or 5, sends 0x3. The one-argument
            // overload sends no control word, so its frame is two bytes against four here.
            public virtual int SetGammaThresholdHigh(int state, ushort threshold)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x06;
                if (state == 0) aebusCmdObj.WriteUShort(0x2);
                else if (state == 1) aebusCmdObj.WriteUShort(0x1);
                else aebusCmdObj.WriteUShort(0x3);

                aebusCmdObj.WriteUShort(threshold);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetGammaThresholdLow(ushort threshold)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x07;
                aebusCmdObj.WriteUShort(threshold);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Same state-to-word mapping as SetGammaThresholdHigh(int, ushort), under subcommand
            // 0x07.
            public virtual int SetGammaThresholdLow(int state, ushort threshold)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x07;
                if (state == 0) aebusCmdObj.WriteUShort(0x2);
                else if (state == 1) aebusCmdObj.WriteUShort(0x1);
                else aebusCmdObj.WriteUShort(0x3);

                aebusCmdObj.WriteUShort(threshold);
                return Comm.Execute(aebusCmdObj, true);
            }

            public virtual int SetMaxTuningCount(ushort count)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x08;
                aebusCmdObj.WriteUShort(count);
                return Comm.Execute(aebusCmdObj, true);
            }

            // Adds a trailing signed word of 1 after the count. SetMaxTuningCount sends the count
            // alone under the same subcommand, so only the frame length and that word tell the two
            // apart.
            public virtual int SetMaxTuningCountPulsing(ushort count)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x08;
                aebusCmdObj.WriteUShort(count);
                aebusCmdObj.WriteShort(1);
                return Comm.Execute(aebusCmdObj, true);
            }

            // The ignition mode is sent as one unchecked 16-bit word under subcommand 0x0F.
            public virtual int SetIgnitionMode(ushort mode)
            {
                AEBusCmdData aebusCmdObj = new AEBusCmdData((byte)0x76);
                aebusCmdObj.SubCommand = 0x0F;
                aebusCmdObj.WriteUShort(mode);
                return Comm.Execute(aebusCmdObj, true);
            }

            #endregion
        }
}
