/*
 * Builds and sends single device commands for logging setup, communication interfaces, the sweep
 * log, CEX calibration, fault and warning latches, configuration text records, EEPROM writes,
 * pulsing, measurement correction, PIN entry and frequency tuning. Every method creates an
 * AEBusCmdData, writes its payload fields in a fixed order and passes it to Comm.Execute(cmd,
 * true). The int it returns is the method's result. The methods keep no state between calls apart
 * from the shared Comm object. SetInternalLoggingEvent and both WriteEEPROM overloads can return
 * -1 before sending when their array argument is too long. The signed WriteEEPROM overload chains
 * four commands and stops at the first nonzero result.
 */
using System;
using AECommLibrary;
using VFP.Lib;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog,
        IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl,  IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing,
        IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM, IConfigFile,
        ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics,  
        ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {

        // Subcommand 21 payloads share one layout: a selector byte (0x00 in the Internal methods,
        // 0x01 in the Communication methods), then an operation byte, then a 32-bit argument. This
        // one sends selector 0x00, operation 0x01 and a fixed argument of 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            // The argument is a constant 1 here; callers have no way to send another value for
            // this operation.
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Same bytes as ResetInternalLogDataNVSRAM except the first payload byte, which is 0x01.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x02 with selector 0x00, again with the fixed 32-bit argument 1.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x02 with selector 0x01; differs from
        // RestoreInternalLoggingDefaultConfiguration only in the selector byte.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(1);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x03: the caller's mode is sent unchanged as the 32-bit argument, with no
        // range check before sending.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Same as SetInternalLoggingMemoryMode but with selector 0x01.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x04 with selector 0x00; mode is passed through as the 32-bit argument.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x04 with selector 0x01.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x05 appears only with selector 0x00; the mask is sent whole as the 32-bit
        // argument.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x05);
            cmd.WriteUInt(mask);

            return Comm.Execute(cmd, true);
        }

        // Operation 0x06, selector 0x00, mode passed through as the 32-bit argument.
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 21;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x06);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 22 sends the event fields in parameter order, then a count byte, then the
        // command data bytes. For example, a 3-byte commandData gives a count byte of 3 followed
        // by those 3 bytes, and an empty array gives a count of 0 and no data bytes.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // More than 16 data bytes returns -1 without contacting the device, so callers see -1
            // through the same return value as Comm.Execute results.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 22;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The check above keeps the length at most 16, so the byte cast carries the exact
            // count.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 23 sends an interface selector byte followed by 1 for enabled or 0 for
        // disabled. This method uses selector 0x01.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 23;
            cmd.WriteByte(0x01);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        // Same layout as the host port method, with interface selector 0x02.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 23;
            cmd.WriteByte(0x02);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        // Same layout with interface selector 0x04.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 23;
            cmd.WriteByte(0x04);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        // Subcommand 27 sends a 16-bit selector followed by a 32-bit value. Selector 0x0000 gets 1
        // when freeze is true and 0 otherwise.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 27;
            cmd.WriteUShort(0x0000);
            if (freeze == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0001 with 1 for enabled and 0 for disabled.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 27;
            cmd.WriteUShort(0x0001);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0002; the value word is always 0 and carries no caller input.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 27;
            cmd.WriteUShort(0x0002);
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0003 with a 1 or 0 value taken from enabled.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 27;
            cmd.WriteUShort(0x0003);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        // Selector 0x0004 with a 1 or 0 value taken from enabled.
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 27;
            cmd.WriteUShort(0x0004);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        // Subcommand 29 sends three 16-bit words: destination, a zero reserved word, then the
        // offset. The reserved word keeps offset in the third position.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 29;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);  //reserved
            cmd.WriteUShort(offset);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 39 sends three 16-bit words in the order selection, offset, value; none are
        // range-checked here.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 39;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 48 carries a single zero word and takes no arguments.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 48;
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 49 starts with a 0 word here and a 1 word in SetWarningState. latchState is
        // written before code, the reverse of the parameter order, so swapping the two writes
        // would change what the device receives.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 49;
            cmd.WriteUShort(0);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);

            return Comm.Execute(cmd, true);
        }

        // Identical to SetFaultState apart from the leading word, which is 1.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 49;
            cmd.WriteUShort(1);
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 50 has no reserved word, unlike subcommands 29 and 51, so its payload is just
        // destination then scale factor.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 50;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 51 uses the same three-word layout as SetCEXPhaseOffsetCalibration:
        // destination, zero reserved word, value.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 51;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);  //reserved
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 69 has the same shape as subcommand 48: one zero word and no arguments.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 69;
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x63 carries ASCII text lines ended by "\n" instead of binary fields. This
        // one sends the fixed text "M0\n".
        public virtual int SetMuxSelect()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("M0\n");

            return Comm.Execute(cmd, true);
        }

        // Fixed text line "R\n" on subcommand 0x63.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("R\n");

            return Comm.Execute(cmd, true);
        }

        // Fixed text line "EC\n"; EraseConfig2 differs only in its second character.
        public virtual int EraseConfig1()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("EC\n");

            return Comm.Execute(cmd, true);
        }

        // Fixed text line "ED\n" on subcommand 0x63.
        public virtual int EraseConfig2()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("ED\n");

            return Comm.Execute(cmd, true);
        }

        // The line is built by three writes: "P", the caller's hexString exactly as given, then
        // "\n". Its format is not checked before sending.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("P");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");

            return Comm.Execute(cmd, true);
        }

        // Same construction as ProgramHexRecord, with a leading "V" in place of "P".
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0x63;
            cmd.WriteString("V");
            cmd.WriteString(hexString);
            cmd.WriteString("\n");

            return Comm.Execute(cmd, true);
        }


        // Subcommand 0xF9 carries the mode as its only 16-bit word.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);

            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
                
        // Command 0x5A payload: address, data length, the data padded with zeros to a fixed
        // 248-byte region, then moduleID, blockOffset, the writeCalibrated flag and the bytes 0x03
        // and 0x00. For example, 10 data bytes get 238 zero bytes of filler.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Oversized data returns -1 before anything is sent, so the device never receives a
            // truncated block.
            if (data.Length > 248)  //250 - 2 header bytes
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x5A);

            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            // The filler keeps moduleID and the fields after it at the same payload position
            // whatever the data length.
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);  //set while Outputs not allowed

            int error = Comm.Execute(cmd, true);
            return error;
        }

        // Runs four commands in order: the same 0x5A data write as the other overload, a 0xCC
        // request for a key, a 0xBE request for the block, and a second 0x5A write holding a
        // 16-byte signature. Any nonzero result returns at once, so a failure after the first step
        // leaves the data written but unsigned.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)  //250 - 2 header bytes
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData(0x5A);

            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);  //set while Outputs not allowed

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;  

            // The first 6 bytes of this command's reply are copied as the key passed to
            // AEUtility.SignTab.
            cmd = new AEBusCmdData(0xCC);

            cmd.WriteByte(0x03);

            error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            
            byte[] key = new byte[6];	
            Array.Copy(cmd.ReceivedData, key, 6);
            
            // Sends moduleID, blockOffset and 0x03. Because it runs after the data write, its
            // reply is read after the new data was sent, and that reply buffer is what SignTab
            // receives.
            cmd = new AEBusCmdData(0xBE);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x03);

            error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            //calculation of digital signature
            error = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, key, 4);
            // SignTab is given the reply buffer, the signature address, the 6-byte key and the
            // value 4; a nonzero result stops before the signature is written.
            if (error != 0) return error;

            byte[] digitalSignature = new byte[16];
            // The 16 signature bytes are taken from the same buffer SignTab was given, starting at
            // digitalSignatureAddr.
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            //save signature to eeprom
            cmd = new AEBusCmdData(0x5A);

            // Same layout as the first write: 16 signature bytes plus 232 filler bytes fill the
            // 248-byte region. writeCalibrated is sent as 0 here whatever the caller passed.
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte(0x10);  //16 bytes len
            cmd.WriteByteArray(digitalSignature);
            cmd.WriteZeroFiller(232);

            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x00);  //writeCalibrated
            cmd.WriteByte(0x03);
            cmd.WriteByte(0x00);  //set while Outputs not allowed

            error = Comm.Execute(cmd, true);

            return error;
        }

        // Command 0x5C carries only the mode byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5C);

            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);  
        }

        // Command 0x5D with only the 32-bit frequency. SetPulseFrequencyTenths uses the same
        // command with a 0x01 prefix byte, and that prefix is the only difference in the payload.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);

            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);   
        }

        // The 0x01 byte before the value is what sets this apart from SetPulseFrequency on the
        // same command code.
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);

            cmd.WriteByte(0x01);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        // Command 0x60 with only the 16-bit duty cycle; the tenths form adds a 0x01 prefix byte.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);

            cmd.WriteUShort(dutyCycle);
          
            return Comm.Execute(cmd, true);  
        }

        // Same prefix scheme as SetPulseFrequencyTenths: 0x01 then the 16-bit duty cycle.
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);

            cmd.WriteByte(0x01);
            cmd.WriteUShort(dutyCycle);
          
            return Comm.Execute(cmd, true);  
        }

        // Command 0x62: destination byte, matrix byte, then eight signed 16-bit coefficients. The
        // four real terms come first, then the four reactive terms, each group in K11, K12, K21,
        // K22 order.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22,
            short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x62);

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
        
        // Command 0x63 sends the PIN text followed by zero filler of 32 minus its length; a
        // 6-character PIN gets 26 filler bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x63);

            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(cmd, true);   
        }

        // Same padded PIN text as the one-argument overload, preceded by the section as a 16-bit
        // word.
        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x63);

            cmd.WriteUShort(section);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(cmd, true);
        }
        
        // Command 0x76 selects a tuning parameter through its subcommand; 0x01 carries a 32-bit
        // minimum step.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x01;
            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);  
        }
        
        // Subcommand 0x02 with a 32-bit maximum step; no check against the minimum is made here.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x02;
            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);  
        }

        // Subcommand 0x03 carries a 16-bit gain.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x03;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);  
        }

        // Subcommand 0x04 carries a 16-bit gain.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x04;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);  
        }

        // Subcommand 0x06 with only the threshold word; the overload taking a state adds a
        // selector word in front.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x06;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x06;
            // state maps to a selector word: 0 sends 2, 1 sends 1, and any other value sends 3.
            // For example, a state of -1 or 7 sends 3.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x07 with only the threshold word.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x07;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }        

        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x07;
            // Same state-to-selector mapping as SetGammaThresholdHigh(int, ushort): 0 gives 2, 1
            // gives 1, anything else gives 3.
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }


        // Subcommand 0x08 with only the count.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x08;
            cmd.WriteUShort(count);
            
            return Comm.Execute(cmd, true); 
        }

        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x08;
            cmd.WriteUShort(count);
            // The extra signed word 1 after the count is the only difference from
            // SetMaxTuningCount.
            cmd.WriteShort(1);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x0F carries the mode as one 16-bit word.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x0F;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x10 carries the lock mode as one 16-bit word.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x10;
            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x11 carries the step size as a 32-bit value, not checked before sending.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);

            cmd.SubCommand = 0x11;
            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }
        
    }
}
