/*
 * Sends write-type commands to the device over the bus for logging, sweep log, fault and warning
 * latches, calibration values, hex and text configuration records, EEPROM pages, pulsing and
 * frequency-tuning parameters. Every method builds a fresh AECommLibrary.AEBusCmdData with a
 * command number. Most use command 0x57 or 0x76 and set a SubCommand to pick the operation. Each
 * then writes selector constants and arguments in a fixed order and returns the Int32 from
 * Comm.Execute unchanged. Apart from Comm, the methods share no state, and only the signed
 * WriteEEPROM overload chains several bus transactions, stopping at the first nonzero result. The
 * order of the Write calls is the payload layout, so reordering them changes the bytes the device
 * receives.
 */
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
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
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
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
using System;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        // Reset Internal Log Data (NVSRAM)
        public virtual Int32 ResetInternalLogDataNVSRAM()
        {
            // Command 0x57 with sub-command 0x15 carries the logging settings in the next eight
            // methods. The first byte picks the log: 0x00 in the internal-log methods, 0x01 in the
            // communication-log ones. The second byte picks the action: 0x01 reset, 0x02 restore
            // defaults, 0x03 memory mode, 0x04 buffer mode, 0x05 process status mask.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            // The trailing 32-bit field is always present. Reset and restore send the constant 1
            // here, while the mode and mask setters put the caller's value in this same position.
            cmdData.WriteUInt(0x00000001);

            // The status from Comm.Execute goes back to the caller untouched; every method in this
            // class ends the same way, so no method interprets success or failure itself except
            // the signed EEPROM write.
            return Comm.Execute(cmdData, true);
        }

        // Reset Communication Log Data (NVSRAM)
        public virtual Int32 ResetCommunicationLogDataNVSRAM()
        {
            // Same packet as the internal-log reset, except the selector byte 0x01 targets the
            // communication log.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x00000001);

            return Comm.Execute(cmdData, true);
        }

        // Restore Internal Logging Default Configuration
        public virtual Int32 RestoreInternalLoggingDefaultConfiguration()
        {
            // Action byte 0x02 restores the default logging configuration; the value field still
            // carries 1, as for the reset.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x00000001);

            return Comm.Execute(cmdData, true);
        }


        // Restore Communiation Logging Default Configuration
        public virtual Int32 RestoreCommunicationLoggingDefaultConfiguration()
        {
            // Communication-log twin of the method above: selector 0x01 with action 0x02 and value
            // 1.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x00000001);

            return Comm.Execute(cmdData, true);
        }

        // Set Internal Logging Memory Mode
        public virtual Int32 SetInternalLoggingMemoryMode(UInt32 mode)
        {
            // Action 0x03 takes the caller's mode. No range check happens here, so any UInt32
            // reaches the device as given.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Set Communication Logging Memory Mode
        public virtual Int32 SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            // Selector 0x01 with action 0x03 sends the memory mode for the communication log.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Set Internal Logging Memory Buffer mode
        public virtual Int32 SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            // Action 0x04 sets the buffer mode of the internal log; as with the memory mode, the
            // value is forwarded unchecked.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Set Communication Logging Memory Buffer mode
        public virtual Int32 SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            // Communication-log version of action 0x04.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        // Set Internal Logging Process Status Mask
        public virtual Int32 SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            // Action 0x05 sends a 32-bit process status mask. Among these methods only the
            // internal log (selector 0x00) is given this action.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);
            cmdData.WriteUInt(mask);

            return Comm.Execute(cmdData, true);
        }

        // commandData must be non-null, since its Length is read first. Arrays longer than 16
        // bytes return -1 before any packet is built, so nothing is sent; for example, 17 bytes
        // gives -1, and 16 bytes goes out with a length byte of 16.
        public virtual Int32 SetInternalLoggingEvent(Byte eventNumber, bool enabled, Byte polarity, Byte listControl, Byte timeBase, Byte preTriggerEvents, Byte postTriggerEvents, Byte rfLoggingMode, Byte commandNumber, Byte[] commandData)
        {
            if (commandData.Length > 16)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmdData2 = new AECommLibrary.AEBusCmdData(0x57);

            // Sub-command 0x16 configures one logging event. Fields follow the parameter order,
            // starting with eventNumber, and enabled goes through WriteBool instead of an explicit
            // byte.
            cmdData2.SubCommand = 0x16;

            cmdData2.WriteByte(eventNumber);
            cmdData2.WriteBool(enabled);
            cmdData2.WriteByte(polarity);
            cmdData2.WriteByte(listControl);
            cmdData2.WriteByte(timeBase);
            cmdData2.WriteByte(preTriggerEvents);
            cmdData2.WriteByte(postTriggerEvents);
            cmdData2.WriteByte(rfLoggingMode);
            cmdData2.WriteByte(commandNumber);
            // A length byte comes before the variable payload so the receiver can tell where
            // commandData ends. The cast cannot truncate because of the 16-byte cap above. No zero
            // filler follows, so the packet length varies with the array size.
            cmdData2.WriteByte((Byte)(commandData.Length));
            cmdData2.WriteByteArray(commandData);

            return Comm.Execute(cmdData2, true);
        }

        // Set Communication Interface Coldfire Host Port Enabled
        public virtual Int32 SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            // Sub-command 0x17 switches one communication interface. The first byte picks the
            // port: 0x01 here, 0x02 and 0x04 in the next two methods.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x01);

            // The bool becomes an explicit byte, 0x01 for enabled and 0x00 for disabled, instead
            // of going through WriteBool as in the event setter.
            if (enabled == true)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            return Comm.Execute(cmdData, true);
        }

        // Set Communication Interface Coldfire Flash Port Enabled
        public virtual Int32 SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            // Same on/off packet as the host-port method, with port selector 0x02.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x02);

            if (enabled == true)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            return Comm.Execute(cmdData, true);
        }

        // Set Communication Interface Ethernet Port Enabled
        public virtual Int32 SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            // Same on/off packet, with port selector 0x04 for the Ethernet port.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x04);

            if (enabled == true)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            return Comm.Execute(cmdData, true);
        }

        // Set Sweep Log Freeze
        public virtual Int32 SetSweepLogFreeze(bool freeze)
        {
            // Sub-command 0x1B controls the sweep log with a 16-bit selector and then a 32-bit
            // value. Selector 0 freezes, 1 sets single-shot, 2 resets and 3 sets the
            // frequency-change trigger.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0000);

            // The flag is widened to a full 32-bit 1 or 0, so true sends 0x00000001 and false
            // sends 0x00000000.
            if (freeze == true)
            {
                cmdData.WriteUInt(0x00000001);
            }
            else
            {
                cmdData.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmdData, true);
        }

        // Set Sweep Log Single Shot Mode
        public virtual Int32 SetSweepLogSingleShotMode(bool enabled)
        {
            // Selector 0x0001 with a 32-bit 1 or 0 enables or disables single-shot capture.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0001);

            if (enabled == true)
            {
                cmdData.WriteUInt(0x00000001);
            }
            else
            {
                cmdData.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmdData, true);
        }

        // Reset Sweep Log
        public virtual Int32 ResetSweepLog()
        {
            // Selector 0x0002 resets the log. The 32-bit zero is still written because every
            // sweep-log packet carries the value field.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUInt(0x00000000);

            return Comm.Execute(cmdData, true);
        }

        // Set Sweep Log Frequency Change Trigger Mode
        public virtual Int32 SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            // Selector 0x0003 with the flag as a 32-bit 1 or 0 switches the trigger on frequency
            // changes.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0003);

            if (enabled == true)
            {
                cmdData.WriteUInt(0x00000001);
            }
            else
            {
                cmdData.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmdData, true);
        }

        // Set CEX Phase Offset Calibration
        public virtual Int32 SetCEXPhaseOffsetCalibration(UInt16 destination, UInt16 offset)
        {
            // Sub-command 0x1D sends three words: destination, a fixed zero word, then offset, so
            // offset always lands in the third field. The output phase calibration setter (0x33)
            // uses the same shape; the amplitude scale setter (0x32) sends only two words.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(offset);

            return Comm.Execute(cmdData, true);
        }

        // Set DC Section FPGA Register
        public virtual Int32 SetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, UInt16 value)
        {
            // Sub-command 0x27 writes one register. It sends the FPGA selection, register offset
            // and value as three 16-bit words in that order, and none of them is range-checked
            // here.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x27;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        // Clear Non-Volatile Faults
        public virtual Int32 ClearNonVolatileFaults()
        {
            // Sub-command 0x30 takes a single zero word as its whole payload.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x30;
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData, true);
        }

        // Set Fault State
        public virtual Int32 SetFaultState(UInt16 code, UInt16 latchState)
        {
            // Sub-command 0x31 serves both faults and warnings; the first word is 0x00 for a fault
            // and 0x01 for a warning. latchState goes out before code, the reverse of the
            // parameter order, so callers must not assume the wire order matches the signature.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0x00);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);

            return Comm.Execute(cmdData, true);
        }

        // Set Warning State
        public virtual Int32 SetWarningState(UInt16 code, UInt16 latchState)
        {
            // Same packet as SetFaultState with the first word 0x01, selecting the warning table.
            // latchState again precedes code.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0x01);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);

            return Comm.Execute(cmdData, true);
        }

        // Set CEX Output Amplitude Scale Factor
        public virtual Int32 SetCEXOutputAmplitudeScaleFactor(UInt16 destination, UInt16 scaleFactor)
        {
            // Sub-command 0x32 sends only destination and scaleFactor, with no zero word in
            // between.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x32;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);

            return Comm.Execute(cmdData, true);
        }

        // Set CEX Output Phase Calibration Value
        public virtual Int32 SetCEXOutputPhaseCalibrationValue(UInt16 destination, UInt16 value)
        {
            // Sub-command 0x33 uses the destination, zero word, value layout of the phase offset
            // setter.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        // Clear DC Latched Fault Log
        public virtual Int32 ClearDCLatchedFaultLog()
        {
            // Sub-command 0x45 clears the DC latched fault log with one zero word, like the
            // non-volatile fault clear under 0x30.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(0x00);

            return Comm.Execute(cmdData, true);
        }

        // Set Mux Select
        public virtual Int32 SetMuxSelect()
        {
            // Sub-command 0x63 carries newline-terminated text commands. This one sends the fixed
            // text "M0" followed by a newline and takes no arguments.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("M0\n");

            return Comm.Execute(cmdData, true);
        }

        // Reset Config Address Pointer
        public virtual Int32 ResetConfigAddressPointer()
        {
            // Fixed text "R" plus newline under the same text sub-command.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("R\n");

            return Comm.Execute(cmdData, true);
        }

        // Erase Config 1
        public virtual Int32 EraseConfig1()
        {
            // Fixed text "EC" plus newline. EraseConfig2 differs only in the second letter.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("EC\n");

            return Comm.Execute(cmdData, true);
        }

        // Erase Config 2
        public virtual Int32 EraseConfig2()
        {
            // Fixed text "ED" plus newline.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("ED\n");

            return Comm.Execute(cmdData, true);
        }

        // Program Hex Record
        public virtual Int32 ProgramHexRecord(string hexString)
        {
            // Three WriteString calls join the prefix, the record and the terminator, so "ABCD"
            // goes out as P, ABCD, newline. The record text is not validated or length-checked
            // before sending.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");

            return Comm.Execute(cmdData, true);
        }

        // Verify Hex Record
        public virtual Int32 VerifyHexRecord(string hexString)
        {
            // Same framing as ProgramHexRecord with prefix "V": identical record text gives
            // packets that differ only in their first character.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            cmdData.SubCommand = 0x63;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");

            return Comm.Execute(cmdData, true);
        }

        // Calibration Mode 
        public virtual Int32 SetCalibrationMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);

            // Sub-command 0xF9 sends the mode as one 16-bit word, unchecked.
            cmdData.SubCommand = 0xF9;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        // Data longer than 248 bytes returns -1 without touching the bus, and a null array throws
        // on the Length read.
        public virtual Int32 WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, bool writeCalibrated, Byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            // Command 0x5A has no sub-command. The payload is address, length, data, then zero
            // filler up to 248 data bytes. For 10 data bytes the filler is 238, so moduleID always
            // sits after address, length and the fixed 248-byte area.
            AECommLibrary.AEBusCmdData cmdData2 = new AECommLibrary.AEBusCmdData(0x5A);

            cmdData2.WriteByte(address);
            cmdData2.WriteByte((Byte)(data.Length));
            cmdData2.WriteByteArray(data);
            cmdData2.WriteZeroFiller((248 - data.Length));

            // The trailer after the fixed data area is moduleID, blockOffset, the writeCalibrated
            // flag, then the constant bytes 0x03 and 0x00.
            cmdData2.WriteByte(moduleID);
            cmdData2.WriteByte(blockOffset);
            cmdData2.WriteBool(writeCalibrated);
            cmdData2.WriteByte(0x03);
            cmdData2.WriteByte(0x00);

            return Comm.Execute(cmdData2, true);
        }

        // Runs four bus commands in order: the data write, a signature fetch (0xCC), a page read
        // (0xBE), and a write-back of 16 bytes at digitalSignatureAddr after AEUtility.SignTab
        // patches the page. The first step's packet matches the other overload exactly.
        public virtual Int32 WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, bool writeCalibrated, Byte digitalSignatureAddr, Byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmdData2 = new AECommLibrary.AEBusCmdData(0x5A);

            cmdData2.WriteByte(address);
            cmdData2.WriteByte((Byte)(data.Length));
            cmdData2.WriteByteArray(data);
            cmdData2.WriteZeroFiller((248 - data.Length));

            cmdData2.WriteByte(moduleID);
            cmdData2.WriteByte(blockOffset);
            cmdData2.WriteBool(writeCalibrated);
            cmdData2.WriteByte(0x03);
            cmdData2.WriteByte(0x00);

            // A nonzero status from the data write returns at once, before any signature work.
            // When a later step fails, the data write already sent is not undone.
            Int32 ret = Comm.Execute(cmdData2, true);

            if (ret != 0)
            {
                return ret;
            }

            // Get the digital signature
            cmdData2 = new AECommLibrary.AEBusCmdData(0xCC);
            // Command 0xCC with the single byte 0x03 fetches the signature. Its bytes are then
            // read from ReceivedData on this same object after Execute.
            cmdData2.WriteByte(0x03);

            ret = Comm.Execute(cmdData2, true);

            if (ret != 0)
            {
                return ret;
            }

            // Copy signature
            Byte[] newDigitalSignature = new Byte[6];
            // The first 6 received bytes are copied out before cmdData2 is replaced by the
            // page-read command, whose ReceivedData replaces them as the source.
            System.Array.Copy(cmdData2.ReceivedData, newDigitalSignature, 6);

            // Read 1-page from EEPROM 
            cmdData2 = new AECommLibrary.AEBusCmdData(0xBE);

            // The page read uses the same moduleID and blockOffset as the data write, plus the
            // constant 0x03 that also ends the write trailer.
            cmdData2.WriteByte(moduleID);
            cmdData2.WriteByte(blockOffset);
            cmdData2.WriteByte(0x03);

            ret = Comm.Execute(cmdData2, true);

            if (ret != 0)
            {
                return ret;
            }

            // Modify
            ret = VFP.Lib.AEUtility.SignTab(cmdData2.ReceivedData, digitalSignatureAddr, newDigitalSignature, 4);

            if (ret != 0)
            {
                return ret;
            }

            // Copy modified data
            Byte[] dataTab = new Byte[16];
            // Takes 16 bytes starting at digitalSignatureAddr. The received page must hold at
            // least digitalSignatureAddr + 16 bytes, or Array.Copy throws.
            System.Array.Copy(cmdData2.ReceivedData, digitalSignatureAddr, dataTab, 0, 16);

            // Write The digital signature
            cmdData2 = new AECommLibrary.AEBusCmdData(0x5A);

            cmdData2.WriteByte(digitalSignatureAddr);
            cmdData2.WriteByte(16);
            cmdData2.WriteByteArray(dataTab);
            // The 16 signature bytes plus 232 filler bytes fill the same 248-byte data area as the
            // first write, keeping the trailer at the same position.
            cmdData2.WriteZeroFiller((232));

            cmdData2.WriteByte(moduleID);
            cmdData2.WriteByte(blockOffset);
            // The third trailer byte is a fixed 0x00 here, whereas the first write sent the
            // caller's writeCalibrated flag in this position.
            cmdData2.WriteByte(0x00);
            cmdData2.WriteByte(0x03);
            cmdData2.WriteByte(0x00);

            ret = Comm.Execute(cmdData2, true);

            // A return of 0 means all four bus commands and SignTab reported 0; any other value is
            // the status of the step that stopped the sequence.
            return ret;
        }


        // Set Loop Control Mode
        public virtual Int32 SetLoopControlMode(Byte mode)
        {
            // Command 0x5C has no sub-command; the whole payload is the single mode byte.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5C);

            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData, true);
        }


        // Set Pulse Frequency
        public virtual Int32 SetPulseFrequency(UInt32 freq)
        {
            // Command 0x5D with only the 32-bit frequency is the plain form.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5D);

            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetPulseFrequencyTenths(UInt32 frequency)
        {
            // Same command 0x5D, but a 0x01 byte before the 32-bit value marks the tenths form.
            // The two variants differ only by this leading byte.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5D);

            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(frequency);

            return Comm.Execute(cmdData, true);
        }


        // Set Pulse Duty Cycle
        public virtual Int32 SetPulseDutyCycle(UInt16 dutyCycle)
        {
            // Command 0x60 with just the 16-bit duty cycle is the plain form.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x60);

            cmdData.WriteUShort(dutyCycle);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetPulseDutyCycleTenths(UInt16 dutyCycle)
        {
            // Same pattern as the frequency pair: a 0x01 byte before the 16-bit value selects the
            // tenths form of command 0x60.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x60);

            cmdData.WriteByte(0x01);
            cmdData.WriteUShort(dutyCycle);

            return Comm.Execute(cmdData, true);
        }


        // Set Measurement Correction Factors
        public virtual Int32 SetMeasurementCorrectionFactors(Byte destination, Byte matrix, Int16 realK11, Int16 realK12, Int16 realK21, Int16 realK22, Int16 reacK11, Int16 reacK12, Int16 reacK21, Int16 reacK22)
        {
            // Command 0x62 sends destination and matrix bytes, then eight signed 16-bit
            // coefficients. The four real terms go first, then the four reactive terms, each set
            // ordered K11, K12, K21, K22 as the parameters are.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x62);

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


        // Set PIN Code
        public override Int32 SetPINNumber(string PIN)
        {
            // Command 0x63 here is a main command, separate from sub-command 0x63 of 0x57. The PIN
            // text is padded with zero filler of 32 minus PIN.Length, so a 6-character PIN gets 26
            // filler bytes.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x63);

            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller((32 - PIN.Length));

            return Comm.Execute(cmdData, true);
        }

        public override Int32 SetPINNumber(UInt16 section, string PIN)
        {
            // The section word is written before the padded PIN; otherwise the packet matches the
            // single-argument overload.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x63);
            cmdData.WriteUShort(section);
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller((32 - PIN.Length));

            return Comm.Execute(cmdData, true);
        }


        public virtual Int32 SetFrequencyStepMinimum(UInt32 min)
        {
            // Command 0x76 with numbered sub-commands sets tuning parameters. Sub-command 1 takes
            // the minimum step as a 32-bit value.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 1;
            cmdData.WriteUInt(min);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetFrequencyStepMaximum(UInt32 max)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 2 takes the maximum step, also as 32 bits; no check against the minimum
            // is made here.
            cmdData.SubCommand = 2;
            cmdData.WriteUInt(max);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetStepUpGain(UInt16 gain)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 3 takes the step-up gain as a 16-bit word.
            cmdData.SubCommand = 3;
            cmdData.WriteUShort(gain);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetStepDownGain(UInt16 gain)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 4 takes the step-down gain as a 16-bit word.
            cmdData.SubCommand = 4;
            cmdData.WriteUShort(gain);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetGammaThresholdHigh(UInt16 threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 6 with only the threshold word is the single-value form. The overload
            // below inserts a state word before it.
            cmdData.SubCommand = 6;
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetGammaThresholdHigh(Int32 state, UInt16 threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // The state overload reuses sub-command 6 and puts a 16-bit selector before the
            // threshold.
            cmdData.SubCommand = 6;

            // State maps to a selector: 0 sends 2, 1 sends 1, and any other value, negative
            // numbers included, sends 3. So state 5 goes out as selector 3.
            if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetGammaThresholdLow(UInt16 threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 7 with only the threshold word is the plain low-threshold form.
            cmdData.SubCommand = 7;
            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetGammaThresholdLow(Int32 state, UInt16 threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 7;

            // Same state-to-selector mapping as the high threshold: 0 gives 2, 1 gives 1, anything
            // else gives 3, followed by the threshold word.
            if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            cmdData.WriteUShort(threshold);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetMaxTuningCount(UInt16 count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 8 with only the count word.
            cmdData.SubCommand = 8;
            cmdData.WriteUShort(count);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetMaxTuningCountPulsing(UInt16 count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 8;
            cmdData.WriteUShort(count);
            // Same sub-command 8 as SetMaxTuningCount with one extra signed 16-bit 1 after the
            // count; that extra field is the only difference between the two packets.
            cmdData.WriteShort(1);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetIgnitionMode(UInt16 mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 15 sends the ignition mode as one 16-bit word.
            cmdData.SubCommand = 15;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }
    
        // Set Cex Lock Mode
        public virtual Int32 SetCexLockMode(UInt16 LockMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 16 sends the lock mode word as given.
            cmdData.SubCommand = 16;
            cmdData.WriteUShort(LockMode);

            return Comm.Execute(cmdData, true);
        }

        // Set Scan Step Size
        public virtual Int32 SetScanStepSize(UInt32 stepSize)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 17;
            // Sub-command 17 sends the step size as a 32-bit value, like the step bounds under 1
            // and 2.
            cmdData.WriteUInt(stepSize);

            return Comm.Execute(cmdData, true);
        }


        // Set Cex Output Mode
        public virtual Int32 SetCexOutputMode(UInt16 OutputMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 20 sends the output mode word as given.
            cmdData.SubCommand = 20;
            cmdData.WriteUShort(OutputMode);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetTuningStepTime(UInt16 time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            // Sub-command 22 with only the time word is the single-value form.
            cmdData.SubCommand = 22;
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }

        public virtual Int32 SetTuningStepTime(Int32 state, UInt16 time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x76);

            cmdData.SubCommand = 22;

            // Same state-to-selector mapping as the gamma thresholds: 0 becomes 2, 1 stays 1, and
            // any other state becomes 3, before the time word.
            if (state == 0)
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData, true);
        }
    }
}
