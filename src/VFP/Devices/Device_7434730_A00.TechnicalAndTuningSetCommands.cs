/*
 * Sends write-only settings for the device's logging, sweep log, fault masking, CEX calibration,
 * EEPROM, pulsing and frequency-tuning features, with one method per setting. Each method builds a
 * new AEBusCmdData from a command code, sets a SubCommand where needed, and appends its fields in
 * the fixed order the device parses. It then returns the int result of Comm.Execute. Most settings
 * share the generic GEN4 code or the frequency-parameter code and are told apart by sub-command,
 * selector words and regime words. The methods share no state beyond Comm. Only the signing
 * WriteEEPROM overload chains several exchanges, and it stops at the first non-zero result.
 * Methods that check a byte array's length return -1 before anything is sent.
 */
using System;
using System.Collections.Generic;
using VFP.Lib;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.TuningLog;
using System.Threading;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnly,
         IOutputVoltageCurrentDualPulsingControl,
   IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
  IUnitInfo, IGeneratorReadings,
            IFenneRo, IProcessStatus, IFaultsWarnings,
   IBasicViewDualPulsing, IBasicViewStandard,
  ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
  IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
  IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds,
  IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
  IGammaThresholdMultiLevelPulsing,  IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
  IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
  ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
  IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing,
    IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
    IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC,
  IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
  IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA,
  IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase,
  IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging,
  ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        // Sets the communication logging buffer mode under the GEN4 datalog sub-command. The frame
        // is a logging-area selector byte, a function byte, and the mode as a 32-bit word, so the
        // device reads six payload bytes in that order.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_DATALOG;
            data1.WriteByte((byte)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_COMM_LOGGING); // Communication Logging
            data1.WriteByte(0x4);                                           // Memory Buffer Mode
            data1.WriteUInt(mode);                                          // Mode
            return Comm.Execute(data1, true);
        }

        // Uses the same frame shape as the communication logging call, with the general-logging
        // selector and function byte 5. The two calls differ only in those two bytes and the
        // meaning of the 32-bit value that follows.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_DATALOG;
            data1.WriteByte((byte)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_GEN);                // General Internal Logging
            data1.WriteByte(0x5);                                           // Software Process Status Mask Set
            data1.WriteUInt(mask);                                          // Mask
            return Comm.Execute(data1, true);
        }

        // Configures one internal logging trigger event. It writes nine single-byte fields plus
        // the enabled flag in parameter order, then a length byte and the command data itself. The
        // length byte lets the device find the end of the variable-length tail.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // At most 16 bytes of command data are accepted, and a longer array returns -1 with
            // nothing sent. commandData must not be null, because its Length is read before
            // anything else.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_INTERNAL_LOGGING_EVENT; // Internal Logging Event Configuration

            data1.WriteByte(eventNumber);   // Event Number
            data1.WriteBool(enabled);       // Enabled?
            data1.WriteByte(polarity);      // Polarity
            data1.WriteByte(listControl);   // List Control
            data1.WriteByte(timeBase);      // Time Base

            data1.WriteByte(preTriggerEvents);    // pre-Trigger Events
            data1.WriteByte(postTriggerEvents);   // post-Trigger Events
            data1.WriteByte(rfLoggingMode);       // RF Logging Mode
            data1.WriteByte(commandNumber);       // Command Number
            // The length goes ahead of the bytes it counts. For example, a 5-byte array writes 5
            // and then those 5 bytes. An empty array writes 0 and no data.
            data1.WriteByte((byte)commandData.Length);     // Command Data Length

            data1.WriteByteArray(commandData);               // Command Data

            return Comm.Execute(data1, true);
        }

        // Enables or disables the host command port. The three port-enable methods share the
        // ENABLEFACE sub-command and differ only in the selector byte. The last byte is 1 to
        // enable and 0 to disable.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE; // Communication Interface Coldfire Host Port Enabled
            data1.WriteByte((byte)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE_CMDPORT); // Selection
            if (enabled)
            {
                data1.WriteByte(1);           // Enable
            }
            else
            {
                data1.WriteByte(0);           // Disable
            }
            return Comm.Execute(data1, true);
        }

        // Builds the same frame as the host port method but with the flash-port selector. Only
        // that selector byte changes which interface is switched.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE; // Communication Interface Coldfire Flash Port Enabled
            data1.WriteByte((byte)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE_FLASHPORT); // Selection
            if (enabled)
            {
                data1.WriteByte(1);           // Enable
            }
            else
            {
                data1.WriteByte(0);           // Disable
            }
            return Comm.Execute(data1, true);
        }

        // Builds the same frame again with the Ethernet-port selector. Disabling the interface the
        // link itself uses is not prevented here.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE; // Communication Interface Ethernet Port Enabled
            data1.WriteByte((byte)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_ENABLEFACE_ETHERNETPORT); // Selection
            if (enabled)
            {
                data1.WriteByte(1);           // Enable
            }
            else
            {
                data1.WriteByte(0);           // Disable
            }
            return Comm.Execute(data1, true);
        }

        // Sweep-log calls put their function code in a 16-bit word after the SWEEPLOG sub-command,
        // followed by a 32-bit argument. Here 1 freezes the log and 0 releases it.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SWEEPLOG;
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_SWEEPLOG_FREEZE);
            if (freeze)
            {
                data1.WriteUInt(1);     // Freeze
            }
            else
            {
                data1.WriteUInt(0);     // Unfreeze
            }
            return Comm.Execute(data1, true);
        }

        // Uses the same sweep-log frame to switch single-shot mode. The 32-bit argument is 1 when
        // enabled and 0 when disabled.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SWEEPLOG;
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_SWEEPLOG_SINGLESHOTMODE);
            if (enabled)
            {
                data1.WriteUInt(1);     // Enabled
            }
            else
            {
                data1.WriteUInt(0);     // Disabled
            }
            return Comm.Execute(data1, true);
        }

        // Resets the sweep log. The 32-bit argument is sent as 0, which keeps this frame the same
        // shape as the other sweep-log calls.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SWEEPLOG;
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_SWEEPLOG_RESET);
            data1.WriteUInt(0);
            return Comm.Execute(data1, true);
        }

        // Switches the frequency-change trigger of the sweep log with the same
        // function-word-plus-32-bit-flag frame. Its function code comes from a constant named
        // without the SUBCMD part used by the other sweep-log calls.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_SWEEPLOG;
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SWEEPLOG_FREQUENCY_CHANGE_MODE);
            if (enabled)
            {
                data1.WriteUInt(1);     // Enabled
            }
            else
            {
                data1.WriteUInt(0);     // Disabled
            }
            return Comm.Execute(data1, true);
        }

        // CEX frames place the destination word before the function word, the reverse of the
        // sweep-log layout. The 16-bit offset follows both.
        public virtual int SetCEXPhaseOffsetCalibration(UInt16 destination, UInt16 offset)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_CEX;
            data1.WriteUShort(destination);                                //Destination
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_CEX_SETPHASEOFFSETCALIBRATION);
            data1.WriteUShort(offset);                                     //Offset
            return Comm.Execute(data1, true);
        }

        // Writes one DC-section FPGA register through the DMA sub-command. It sends the FPGA
        // selection, register offset and value as three 16-bit words. Nothing is read back to
        // confirm the write.
        public virtual int SetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, UInt16 value)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_DMA;
            data1.WriteUShort(fpgaSelection);                                 // FPGA Selection
            data1.WriteUShort(offset);                                        // Offset
            data1.WriteUShort(value);                                         // Value
            return Comm.Execute(data1, true);
        }

        // The sub-command is set from the literal 48 rather than from VFPCommandCodes. Only the
        // clear function word follows it, with no argument.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = 48;                                            // Non-Volatile Faults
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_MASKEDFAULTS_CLEARNONVOLATILEFAULTS);
            return Comm.Execute(data1, true);
        }

        // Shares one masked-faults frame with SetWarningState: a type word (0 here, 1 for
        // warnings), then the latch state, then the code. On the wire latchState comes before
        // code, the reverse of the parameter order.
        public virtual int SetFaultState(UInt16 code, UInt16 latchState)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_MASKEDFAULTS;
            data1.WriteUShort(0);               // Fault Type
            data1.WriteUShort(latchState);      // Latch State
            data1.WriteUShort(code);            // Code
            return Comm.Execute(data1, true);
        }

        // Identical to SetFaultState except the leading type word is 1. That word decides whether
        // the code is looked up as a warning or a fault.
        public virtual int SetWarningState(UInt16 code, UInt16 latchState)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_MASKEDFAULTS;
            data1.WriteUShort(1);               // Warning Type
            data1.WriteUShort(latchState);      // Latch State
            data1.WriteUShort(code);            // Code
            return Comm.Execute(data1, true);
        }

        // Sends destination then scale factor as two 16-bit words under their own GEN4
        // sub-command, with no extra function word.
        public virtual int SetCEXOutputAmplitudeScaleFactor(UInt16 destination, UInt16 scaleFactor)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_OUTPUTAMPLITUDESCALEFACTOR;	// Output Amplitude Scale Factor
            data1.WriteUShort(destination);	// Destination
            data1.WriteUShort(scaleFactor);	// Value
            return Comm.Execute(data1, true);
        }

        // A zero word sits between destination and value. The scale-factor call has no such word,
        // so these two similar frames differ by two bytes.
        public virtual int SetCEXOutputPhaseCalibrationValue(UInt16 destination, UInt16 value)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_OUTPUTPHASECALIBRATIONVALUE;	// Output Phase Calibration Value
            data1.WriteUShort(destination);	// Destination
            data1.WriteUShort(0);
            data1.WriteUShort(value);	// Value
            return Comm.Execute(data1, true);
        }

        // Clears the DC latched fault log by sending only the clear function word under the DC
        // fault log sub-command.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_DCFAULTLOG;
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_GEN4_SUBCMD_DCFAULTLOG_CLEARDCFAULTLOG);
            return Comm.Execute(data1, true);
        }
        // The methods under the EEPROM sub-command send short newline-terminated text commands
        // instead of binary fields. This one sends a fixed string with no parameters.
        public virtual int SetMuxSelect()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("M0\n");
            return Comm.Execute(data1, true);
        }
        // Sends a fixed text command under the EEPROM sub-command. It has the same frame as
        // SetMuxSelect and differs only in the string.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("R\n");
            return Comm.Execute(data1, true);
        }
        // The text is built as "EC" plus a newline. EraseConfig2 differs only in its second
        // letter.
        public virtual int EraseConfig1()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("EC" + "\n");
            return Comm.Execute(data1, true);
        }
        // Matches EraseConfig1 except for the second letter of the text command.
        public virtual int EraseConfig2()
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("ED" + "\n");
            return Comm.Execute(data1, true);
        }

        // Sends "P", the caller's hex record text and a newline as one command. No checking or
        // conversion is done here, so the record must already be in the form the device parses.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("P");
            data1.WriteString(hexString);
            data1.WriteString("\n");
            return Comm.Execute(data1, true);
        }
        // Builds the same frame as ProgramHexRecord but with a leading "V". The hex record is
        // again passed through unchanged.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_EEPROM;
            data1.WriteString("V");
            data1.WriteString(hexString);
            data1.WriteString("\n");
            return Comm.Execute(data1, true);
        }

        // The mode word is sent under the sub-command named ENTERBOOTLOADER, with no other fields.
        public virtual int SetCalibrationMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_GEN4);	// Generation 4 Command
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GEN4_ENTERBOOTLOADER;	// Calibration Mode
            data1.WriteUShort(mode);
            return Comm.Execute(data1, true);
        }


        // Writes up to 248 bytes to one EEPROM block without a signature. The frame has a fixed
        // size: address, length, data zero-padded to 248 bytes, module ID, block offset,
        // calibrated flag and two fixed flag bytes, 255 bytes in all.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Returns -1 without sending when the data cannot fit the fixed 248-byte field.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_EEPROM_WRITE);
            data1.WriteByte(address);
            data1.WriteByte((byte)data.Length);
            data1.WriteByteArray(data);
            // The padding keeps the data field at 248 bytes. For example, 10 data bytes get 238
            // zeros, so the module ID and the fields after it always land at the same offsets.
            data1.WriteZeroFiller(248 - data.Length);
            data1.WriteByte(moduleID);
            data1.WriteByte(blockOffset);
            data1.WriteBool(writeCalibrated);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_PROGRAMSTATIC);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_READ_NODIGSIG);
            int rtnVal = Comm.Execute(data1, true);

            return rtnVal;
        }

        // Writes the data as the other overload does, then signs the block. It reads a 6-byte
        // value from the motherboard EEPROM and fetches the block back. It passes both to
        // AEUtility.SignTab and writes 16 bytes back at digitalSignatureAddr. Each step returns
        // the first non-zero result, so a later failure leaves the data written but unsigned.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_EEPROM_WRITE);
            data1.WriteByte(address);
            data1.WriteByte((byte)data.Length);
            data1.WriteByteArray(data);
            data1.WriteZeroFiller(248 - data.Length);
            data1.WriteByte(moduleID);
            data1.WriteByte(blockOffset);
            data1.WriteBool(writeCalibrated);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_PROGRAMSTATIC);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_READ_NODIGSIG);
            int rtnVal = Comm.Execute(data1, true);
            // Stops if the data write failed, because signing what the block already held would
            // not match the caller's data.
            if (rtnVal != 0)
            {
                return rtnVal;
            }

            //Create a command for getting the device's 48-bit random number
            data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_MOTHERBOARD_EEPROM);
            // Reads the MDVFP_DEVREV entry. Its first 6 bytes are the value mixed into the
            // signature.
            data1.WriteByte((byte)VFPEEPROMDefs.MDVFP_DEVREV);
            rtnVal = Comm.Execute(data1, true);
            if (rtnVal != 0)
            {
                return rtnVal;
            }

            // Keeps only the first 6 bytes of the reply. The reply must hold at least 6 bytes, or
            // Array.Copy throws.
            byte[] devrev = new byte[6];
            Array.Copy(data1.ReceivedData, devrev, 6);

            // Fetches the whole block back so the signature is computed over what the device now
            // stores, including the bytes just written.
            data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_EEPROM_READ);
            data1.WriteByte(moduleID);
            data1.WriteByte(blockOffset);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_READ_FETCH);
            rtnVal = Comm.Execute(data1, true);
            if (rtnVal != 0)
            {
                return rtnVal;
            }

            // SignTab gets the fetched block, the signature address, the 6 bytes and 4, and any
            // non-zero result aborts before the second write. The next step copies the signature
            // out of this same received buffer.
            rtnVal = AEUtility.SignTab(data1.ReceivedData, digitalSignatureAddr, devrev, 4);
            if (rtnVal != 0)
            {
                return rtnVal;
            }

            // Copies 16 bytes starting at digitalSignatureAddr. That address plus 16 must lie
            // within the received data, or Array.Copy throws.
            byte[] digitalSignature = new byte[16];
            Array.Copy(data1.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // Writes the 16 signature bytes padded with 232 zeros, giving the same 248-byte field
            // as the data write. The calibrated byte is 0 and the last flag is NODIGSIG instead of
            // READ_NODIGSIG.
            data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_EEPROM_WRITE);
            data1.WriteByte(digitalSignatureAddr);
            data1.WriteByte(16);
            data1.WriteByteArray(digitalSignature);
            data1.WriteZeroFiller(232);
            data1.WriteByte(moduleID);
            data1.WriteByte(blockOffset);
            data1.WriteByte(0);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_PROGRAMSTATIC);
            data1.WriteByte(VFPEEPROMDefs.VFPEEPROM_NODIGSIG);
            rtnVal = Comm.Execute(data1, true);

            return rtnVal;
        }

        // Sends the loop control mode as one byte under its own command code, with no sub-command.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_LOOP_CONTROL_MODE);
            data1.WriteByte(mode);
            return Comm.Execute(data1, true);
        }

        // Sends the pulse frequency as a single 32-bit word under a dedicated command code.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_PULSE_FREQUENCY);
            data1.WriteUInt(freq);
            return Comm.Execute(data1, true);
        }

        // Sends the duty cycle as a single 16-bit word. Any scaling of the value is left to the
        // caller and the device.
        public virtual int SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_PULSE_DUTYCYCLE);
            data1.WriteUShort(dutyCycle);
            return Comm.Execute(data1, true);
        }

        // Sends destination and matrix bytes, then two 2x2 coefficient sets as signed 16-bit
        // values. The real set comes first, then the reactive set, each in K11, K12, K21, K22
        // order. That makes 2 header bytes plus 16 coefficient bytes.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, Int16 realK11, Int16 realK12, Int16 realK21,
                                   Int16 realK22, Int16 reacK11, Int16 reacK12, Int16 reacK21, Int16 reacK22)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_CORRECTION_FACTORS);
            data1.WriteByte(destination);
            data1.WriteByte(matrix);
            data1.WriteShort(realK11);
            data1.WriteShort(realK12);
            data1.WriteShort(realK21);
            data1.WriteShort(realK22);
            data1.WriteShort(reacK11);
            data1.WriteShort(reacK12);
            data1.WriteShort(reacK21);
            data1.WriteShort(reacK22);
            return Comm.Execute(data1, true);
        }

        // Pads the PIN with zeros up to 32, counted in characters. For example, "1234" is followed
        // by 28 zero bytes. The PIN must be at most 32 characters for the filler count to stay
        // non-negative.
        public override int SetPINNumber(String PIN)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_PINNUMBER);
            data1.WriteString(PIN);
            data1.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(data1, true);
        }

        // Every setter from here to the end uses CMDCODE_FREQUENCY_PARAM and is told apart by
        // SubCommand. This one sends the minimum step size as a 32-bit value in Hz.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_MIN;	// Minimum Frequency Step Size (Hz)
            data1.WriteUInt(min);
            return Comm.Execute(data1, true);
        }

        // Uses the same frame as the minimum step setter with the maximum sub-command. Nothing
        // here checks that the maximum is at least the minimum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_MAX;	// Maximum Frequency Step Size (Hz)
            data1.WriteUInt(max);
            return Comm.Execute(data1, true);
        }

        // Sends the step-up gain as one 16-bit word. SetStepDownGain uses the same frame with its
        // own sub-command.
        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_STEPUP_GAIN;	// Frequency StepUp Gain
            data1.WriteUShort(gain);
            return Comm.Execute(data1, true);
        }

        // Sends the step-down gain as one 16-bit word under its own sub-command.
        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_STEPDOWN_GAIN;	// Frequency StepDown Gain
            data1.WriteUShort(gain);
            return Comm.Execute(data1, true);
        }

        // The single-value form sends only the threshold. The overload with a state parameter adds
        // a regime word in front of it.
        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GAMMA_THRESHOLD_HIGH;	// Gamma Threshold - High
            data1.WriteUShort(threshold);	// Threshold
            return Comm.Execute(data1, true);
        }

        // Inserts a regime word before the threshold. OFF maps to REGIME0 and ON maps to REGIME1.
        // Any other int, including values outside PulsingState, maps to REGIME2.
        public virtual int SetGammaThresholdHigh(int state, UInt16 threshold)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GAMMA_THRESHOLD_HIGH;	// Gamma Threshold - High

            // For example, state equal to (int)PulsingState.ON writes the REGIME1 word and then
            // the threshold, giving four payload bytes.
            if (state == (int)PulsingState.OFF) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME0_MULTI_PULSING);	// State: OFF (Regime 0)
            else if (state == (int)PulsingState.ON) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME1_MULTI_PULSING);// State: ON (Regime 1)
            else data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME2_MULTI_PULSING);	// State: REG_2

            data1.WriteUShort(threshold);	// Threshold
            return Comm.Execute(data1, true);
        }

        // Low-threshold counterpart of SetGammaThresholdHigh, sending only the threshold word.
        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GAMMA_THRESHOLD_LOW;	// Gamma Threshold - Low
            data1.WriteUShort(threshold);	// Threshold
            return Comm.Execute(data1, true);
        }

        // Uses the same regime mapping as the high-threshold overload, so unknown states also fall
        // through to REGIME2.
        public virtual int SetGammaThresholdLow(int state, UInt16 threshold)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_GAMMA_THRESHOLD_LOW;	// Gamma Threshold - Low

            if (state == (int)PulsingState.OFF) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME0_MULTI_PULSING);	// State: OFF (Regime 0)
            else if (state == (int)PulsingState.ON) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME1_MULTI_PULSING);	// State: ON (Regime 1)
            else data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME2_MULTI_PULSING);	// State: REG_2

            data1.WriteUShort(threshold);	// Threshold
            return Comm.Execute(data1, true);
        }

        // Sends only the count. SetMaxTuningCountPulsing shares the sub-command and appends one
        // more word to mark the pulsing variant.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_MAX_TUNING;	// Frequency Max Tuning
            data1.WriteUShort(count);	// Count
            return Comm.Execute(data1, true);
        }

        public virtual int SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_MAX_TUNING;	// Frequency Max Tuning
            data1.WriteUShort(count);	// Count
            // The marker is written as a signed 16-bit 1, which puts the same two bytes on the
            // wire as an unsigned 1.
            data1.WriteShort(1);	// Specifies that it is a pulsing command
            return Comm.Execute(data1, true);
        }


        // Sends the ignition mode as one 16-bit word. The allowed values are not checked here.
        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_IGNITION_MODE;	// Frequency Ignition Mode
            data1.WriteUShort(mode);				// Ignition Mode
            return Comm.Execute(data1, true);
        }

        /// <summary>
        /// Set the Cex Lock Mode
        /// </summary>
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_CEXLOCKMODE;	// Frequency Cex Lock Mode
            data1.WriteUShort(LockMode);				// Lock State
            return Comm.Execute(data1, true);
        }

        // Sends the scan step size as a 32-bit value in Hz, unlike the 16-bit words most other
        // tuning setters use.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_SCANSTEPSIZE;	// Frequency Scan Step Size
            data1.WriteUInt(stepSize);              // Step Size (Hz)
            return Comm.Execute(data1, true);
        }

        // Sends the CEX output mode as one 16-bit word under its frequency-parameter sub-command.
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_FREQUENCY_CEXOUTPUTMODE;	// Frequency Cex Output Mode
            data1.WriteUShort(OutputMode);          // Output Mode
            return Comm.Execute(data1, true);
        }

        // The single-value form sends only the time. The overload below adds a regime word before
        // it.
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_TUNINGCNTRL_TUNING_STEP_TIME;	// Tuning Control - Settle Time
            data1.WriteUShort(time);	// Time (ms)
            return Comm.Execute(data1, true);
        }

        // Uses the same state-to-regime mapping as the gamma threshold overloads: OFF gives
        // REGIME0, ON gives REGIME1 and anything else gives REGIME2.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_TUNINGCNTRL_TUNING_STEP_TIME;        // Tuning Control - Settle Time

            if (state == (int)PulsingState.OFF) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME0_MULTI_PULSING);	// State: OFF (Regime 0)
            else if (state == (int)PulsingState.ON) data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME1_MULTI_PULSING);	// State: ON (Regime 1)
            else data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MODELBASED_DUAL_STATE_REGIME2_MULTI_PULSING);	// State: REG_2

            data1.WriteUShort(time);	// Time (ms)
            return Comm.Execute(data1, true);
        }

        // Sends the gain delay as one 16-bit word in milliseconds.
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_TUNINGCNTRL_TUNING_GAIN_DELAY;	// Tuning Control - Gain Delay
            data1.WriteUShort(delay);	// Delay (ms)
            return Comm.Execute(data1, true);
        }

        // The value is sent under the IMD measurement filter-width sub-command as one 16-bit word.
        public virtual int SetIMDFilterFrequency(UInt16 frequency)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_IMD_MEASURE_FILTERWIDTH;	// Frequency - IMD Measurement Bandwidth
            data1.WriteUShort(frequency);	// Frequency
            return Comm.Execute(data1, true);
        }

        // Sends the phase offset as an unsigned 16-bit word, so the caller must encode any
        // negative offset.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_LOOP_OUTPUT_PHASE_OFFSET;	// Output Phase Offset
            data1.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(data1, true);
        }

        // The coefficient is written as signed 16-bit, so negative corrections go out in two's
        // complement.
        public virtual int SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_LOOP_USER_CORR_COEFFICIENT;
            data1.WriteShort(coeff);// Correction Coefficient
            return Comm.Execute(data1, true);
        }

        // Sends the user-limit memory mode as one 16-bit word under its own sub-command.
        public virtual int SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_MEMORY_USER_LIMIT_MODE;	// Memory Mode
            data1.WriteUShort(mode);
            return Comm.Execute(data1, true);
        }

        // Sends the fixed-frequency memory mode with the same shape as the user-limit memory mode
        // call.
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_MEMORY_FIXED_FREQ_MODE;	// Memory Mode
            data1.WriteUShort(mode);
            return Comm.Execute(data1, true);
        }

        // Puts the FIX_TO_VAR selector word ahead of the mode. SetVariableToFixedTuningMode shares
        // the sub-command but sends only the mode word, so the two frames differ by two bytes.
        public virtual int SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_MEMORY_TUNING_MODE;  // Memory Tuning Mode
            data1.WriteUShort((UInt16)VFPCommandCodes.CMDCODE_MEMORY_TUNINGMODE_FIX_TO_VAR); // Fixed To Variable
            data1.WriteUShort(mode);
            return Comm.Execute(data1, true);
        }

        // Sends just the mode word under the memory tuning sub-command, with no direction selector
        // in front.
        public virtual int SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_MEMORY_TUNING_MODE;  // Memory Tuning Mode
            data1.WriteUShort(mode);
            return Comm.Execute(data1, true);
        }

        // Sends the readback DAC selection as one byte followed by the 32-bit filter time
        // constant, a 5-byte payload.
        public virtual int SetUserReadbackFilterConfig(Byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
        {
            AEBusCmdData data1 = new AEBusCmdData((byte)VFPCommandCodes.CMDCODE_FREQUENCY_PARAM);
            data1.SubCommand = (UInt16)VFPCommandCodes.CMDCODE_USERREADBACKFILTERCONFIG;	// User ReadBack Filter Config
            data1.WriteByte(UserReadbackDAC);				// UserReadbackDAC
            data1.WriteUInt(UserFilterTimeConstant);		// UserFilterTimeConstant
            return Comm.Execute(data1, true);
        }
    }
}
