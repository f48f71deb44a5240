/*
 * Builds and sends setting and programming commands to the generator. Every method creates an
 * AEBusCmdData addressed to a ModuleId, usually sets a sub-command, writes its fields in a fixed
 * byte order, and returns the integer result of Comm.Execute, which is 0 on success. The methods
 * share no state other than Comm and the class constants MAX_EEPROM_DATA_SIZE,
 * DIGITAL_SIGNATURE_SIZE, TABLE_CHECKSUM_SIZE and id_PID. Most methods do a single write. The
 * exception is the WriteEEPROM overload that takes a signature address: it writes the block, reads
 * the PID, reads the block back, signs it with AEUtility.SignTab and writes the signature. Boot
 * methods send short newline-terminated text lines instead of binary fields.
 */
using System;
using System.Linq;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Lib;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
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
    partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Sends a DataLogs SetSettings frame made of a ushort setting selector followed by a
        // 4-byte value. The bool is turned into 1 or 0 and written as a full uint, not a single
        // byte.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DataLogs);
            cmdData.SubCommand = (byte)DataLogsSubCommand.SetSettings;
            cmdData.WriteUShort((ushort)DatalogSetting.SingleShot);
            // The flag goes out as a uint like every other SetSettings value in this class, so the
            // frame is always a 2-byte selector plus a 4-byte value.
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // Reset uses the same SetSettings frame as the mode setters. It still writes a value of 0
        // so the frame keeps the selector-plus-uint layout that the other settings use.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DataLogs);
            cmdData.SubCommand = (byte)DataLogsSubCommand.SetSettings;
            cmdData.WriteUShort((ushort)DatalogSetting.Reset);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // Same frame as SetSweepLogSingleShotMode with the FrequencyChangeTrigger selector. true
        // sends 1 and false sends 0.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DataLogs);
            cmdData.SubCommand = (byte)DataLogsSubCommand.SetSettings;
            cmdData.WriteUShort((ushort)DatalogSetting.FrequencyChangeTrigger);
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // Same frame with the PsyncProfilingEnable selector. The name refers to the PSync input
        // trigger, but the selector actually written is the profiling-enable setting.
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DataLogs);
            cmdData.SubCommand = (byte)DataLogsSubCommand.SetSettings;
            cmdData.WriteUShort((ushort)DatalogSetting.PsyncProfilingEnable);
            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }

        // The payload is destination, then a zero word, then offset, for 6 bytes in total. Without
        // the zero word, offset would land in the slot the padding fills.
        // SetCEXOutputAmplitudeScaleFactor has no such gap.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Cex);
            cmdData.SubCommand = (byte)CexSubCommand.SetCexPhaseOffsetCal;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);//add the padding
            cmdData.WriteUShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Writes three ushorts in the order FPGA selection, register offset, value. Swapping
        // offset and value would target the wrong register.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DCSection);
            cmdData.SubCommand = (byte)DCSectionSubCommand.SetFPGARegister;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }

        // The only payload is the unlock key word. No fault code or group is sent, so the clear is
        // not limited to one fault.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.FaultLog);
            cmdData.SubCommand = (byte)FaultLogSubCommands.SETMASKEDFAULTNVCLEAR;
            cmdData.WriteUShort((ushort)FaultLogCommandKeyLock.Unlock);//unlock key
            return Comm.Execute(cmdData, true);
        }

        // Writes the payload in the order group, latch state, code. This is the reverse of the
        // parameter order, since code is the first argument but the last field written.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.FaultLog);
            cmdData.SubCommand = (byte)FaultLogSubCommands.SETMASKEDFAULTSTATE;
            cmdData.WriteUShort((ushort)FaultLogGroupSelection.Faults);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }

        // Identical to SetFaultState except for the group selector, so faults and warnings share
        // one sub-command and one layout.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.FaultLog);
            cmdData.SubCommand = (byte)FaultLogSubCommands.SETMASKEDFAULTSTATE;
            cmdData.WriteUShort((ushort)FaultLogGroupSelection.Warnigns);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }

        // Destination followed directly by the scale factor, with no padding word between them.
        // This differs from the phase offset and phase calibration commands.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Cex);
            cmdData.SubCommand = (byte)CexSubCommand.SetCexOutputAmplitudeScalefactor;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            return Comm.Execute(cmdData, true);
        }

        // Same padded layout as SetCEXPhaseOffsetCalibration: destination, zero word, value, for 6
        // bytes.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Cex);
            cmdData.SubCommand = (byte)CexSubCommand.SetCexOutputPhaseCal;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0); //add the padding
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }

        // Like ClearNonVolatileFaults but sent to the DCFaultLog module. The payload is again only
        // the unlock key word.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.DCFaultLog);
            cmdData.SubCommand = (byte)DCFaultLogSubCommands.SETNVDCFLTLOGCLEAR;
            cmdData.WriteUShort((ushort)FaultLogCommandKeyLock.Unlock);//unlock key
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Internal command to set HW mux to M0
        /// </summary>
        public virtual int SetMuxSelect()
        {
            // Boot commands carry a text line inside the BootCommand sub-command. The trailing
            // newline ends the line and is written as part of the string.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("M0\n");
            return Comm.Execute(cmdData, true);
        }

        // Same boot text framing as SetMuxSelect, with a different command string.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("R\n");
            return Comm.Execute(cmdData, true);
        }

        // Boot text command. It differs from EraseConfig2 only in its command string.
        public virtual int EraseConfig1()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("EC\n");
            return Comm.Execute(cmdData, true);
        }

        // Boot text command, framed the same way as EraseConfig1.
        public virtual int EraseConfig2()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("ED\n");
            return Comm.Execute(cmdData, true);
        }

        // Builds one text line from three writes: "P", the caller's record, then "\n". For
        // example, hexString "ABCD" goes out as "PABCD\n". The record is passed through as given,
        // with no check of its contents or length.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }

        // Same framing as ProgramHexRecord with a "V" prefix. Programming and verifying the same
        // record differ only in the first character of the line.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Boot);
            cmdData.SubCommand = (byte)BootSubCommand.BootCommand;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }

        // Sends the mode as a single ushort under the CalMode sub-command.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.Calibration);
            cmdData.SubCommand = (byte)CalibartionSubCommand.CalMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // Builds a fixed-size EEPROM block write: start address, byte count, data, zero filler,
        // module ID, block ID, calibrated flag, and two sub-command bytes. No SubCommand property
        // is set; both sub-command bytes travel at the end of the payload.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Oversized input is rejected with -1 before anything is sent, so no partial write
            // reaches the device.
            if (data.Length > MAX_EEPROM_DATA_SIZE)
            {
                return -1;
            }

            AEBusCmdData eepromWriteCmd = new AEBusCmdData((byte)ModuleId.CFG);
            eepromWriteCmd.WriteByte(address); //Block start address
            eepromWriteCmd.WriteByte((byte)data.Length); //number of bytes
            eepromWriteCmd.WriteByteArray(data); //Data bytes
            // The filler pads the data area to exactly MAX_EEPROM_DATA_SIZE bytes, which keeps the
            // trailing module, block and flag bytes at fixed offsets. For example, if the limit
            // were 32 and data held 20 bytes, 12 zero bytes would follow.
            eepromWriteCmd.WriteZeroFiller(MAX_EEPROM_DATA_SIZE - data.Length); //Filler bytes for incomplete writes
            eepromWriteCmd.WriteByte(moduleID); //Module ID
            eepromWriteCmd.WriteByte(blockOffset); //Block ID
            eepromWriteCmd.WriteBool(writeCalibrated); //Calibrated(T/F)
            eepromWriteCmd.WriteByte((byte)(CFGSubCommand.ProductPlatformFileCodeVersions)); //Config Sub command
            eepromWriteCmd.WriteByte(GPIntHwSubCommand.FormattedModuleEEPROM); //Modex Sub command
            int errorCode = Comm.Execute(eepromWriteCmd, true); //Send command to device

            return errorCode;
        }

        // Writes the block exactly as the other overload does, then re-signs the table. It reads
        // the PID, reads the block back, has AEUtility.SignTab compute the signature, and writes
        // the signature at digitalSignatureAddr. Any failing step returns its code at once, and
        // the data already written by the first step stays on the device.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated,
                byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > MAX_EEPROM_DATA_SIZE)
            {
                return -1;
            }

            AEBusCmdData eepromWriteCmd = new AEBusCmdData((byte)ModuleId.CFG);
            eepromWriteCmd.WriteByte(address); //Block start address
            eepromWriteCmd.WriteByte((byte)data.Length); //number of bytes
            eepromWriteCmd.WriteByteArray(data); //Data bytes
            eepromWriteCmd.WriteZeroFiller(MAX_EEPROM_DATA_SIZE - data.Length); //Filler bytes for incomplete writes
            eepromWriteCmd.WriteByte(moduleID); //Module ID
            eepromWriteCmd.WriteByte(blockOffset); //Block ID
            eepromWriteCmd.WriteBool(writeCalibrated); //Calibrated(T/F)
            eepromWriteCmd.WriteByte((byte)(CFGSubCommand.ProductPlatformFileCodeVersions)); //Config Sub command
            eepromWriteCmd.WriteByte(GPIntHwSubCommand.FormattedModuleEEPROM); //ModelEX Sub command
            int errorCode = Comm.Execute(eepromWriteCmd, true); //Send command to device

            // The signature sequence only runs after a successful data write. A failed write skips
            // it and is returned as-is at the end.
            if (errorCode == 0)
            {
                //Calculate Signature of Product Info Table 1
                eepromWriteCmd = new AEBusCmdData((byte)ModuleId.GPSP);
                // GPSP request with the id_PID selector. Its reply supplies the PID bytes that the
                // signature calculation needs.
                eepromWriteCmd.WriteByte(id_PID);
                errorCode = Comm.Execute(eepromWriteCmd, true); //Send command to device

                if (errorCode != 0)
                    return errorCode;

                //PID is 6 bytes
                byte[] pid = new byte[6];
                // Only the first 6 bytes of the reply are used as the PID, which is then passed to
                // SignTab.
                Array.Copy((Array)eepromWriteCmd.ReceivedData, pid, 6);

                //Read current contents of the Product Info Table 1 from eeprom
                eepromWriteCmd = new AEBusCmdData((byte)ModuleId.CFGRead);
                eepromWriteCmd.WriteByte(moduleID); //Module ID
                eepromWriteCmd.WriteByte(blockOffset); //Block ID
                eepromWriteCmd.WriteByte((byte)(CFGSubCommand.ProductPlatformFileCodeVersions)); //Config Sub command

                // The read happens after the data write, so the buffer being signed holds the
                // block as the device now stores it, including the new bytes.
                errorCode = Comm.Execute(eepromWriteCmd, true); //Send command to device

                if (errorCode != 0)
                    return errorCode;

                // SignTab works on the read-back buffer with the signature address, the PID and
                // TABLE_CHECKSUM_SIZE. The next copy takes the signature from ReceivedData at
                // digitalSignatureAddr, so this step must leave it there.
                errorCode = AEUtility.SignTab(eepromWriteCmd.ReceivedData, digitalSignatureAddr, pid, TABLE_CHECKSUM_SIZE);

                // Check if Product Info Table 1 has Formatted Data
                if (errorCode != 0)
                    return errorCode;

                //Copy Signature to new data buffer
                byte[] newData = new byte[DIGITAL_SIGNATURE_SIZE];
                // Copies exactly DIGITAL_SIGNATURE_SIZE bytes, starting at the signature address
                // within the read-back block.
                Array.Copy((Array)eepromWriteCmd.ReceivedData, (int)digitalSignatureAddr, newData, 0, DIGITAL_SIGNATURE_SIZE);

                //Write Signature Back to EEPROM
                eepromWriteCmd = new AEBusCmdData((byte)ModuleId.CFG);
                // Writes the signature back to the same module and block using the fixed-size
                // layout. The filler brings the signature up to MAX_EEPROM_DATA_SIZE bytes.
                eepromWriteCmd.WriteByte(digitalSignatureAddr); //Block start address
                eepromWriteCmd.WriteByte(DIGITAL_SIGNATURE_SIZE); //number of bytes
                eepromWriteCmd.WriteByteArray(newData); //Data bytes
                eepromWriteCmd.WriteZeroFiller(MAX_EEPROM_DATA_SIZE - DIGITAL_SIGNATURE_SIZE);
                eepromWriteCmd.WriteByte(moduleID); //Module ID
                eepromWriteCmd.WriteByte(blockOffset); //Block ID
                // The calibrated-flag position carries 0x00 in this signature write, whatever
                // writeCalibrated was for the data write.
                eepromWriteCmd.WriteByte(0x00);
                eepromWriteCmd.WriteByte((byte)(CFGSubCommand.ProductPlatformFileCodeVersions)); //Config Sub command
                eepromWriteCmd.WriteByte(GPIntHwSubCommand.FormattedModuleEEPROM); //ModelEX Sub command

                errorCode = Comm.Execute(eepromWriteCmd, true); //Send command to device
            }

            // Holds the result of the last step that ran: 0 after a full data-plus-signature
            // sequence, or the data write's own code if that write failed.
            return errorCode;
        }

        // No sub-command is set. The payload is only the mode byte sent to the ControlLoop module.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.ControlLoop);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Change Pulse frequency
        /// </summary>
        /// <param name="freq">100 to 40000kHz</param>
        public virtual int SetPulseFrequency(uint freq)
        {
            // The frequency is sent as a plain uint with no scale byte. The module interprets the
            // value in its unscaled units.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.FSCT);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Change Pulse frequency
        /// </summary>
        /// <param name="frequency">.1 Hz increments</param>
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            // The leading scale byte of 1 selects tenths, so 12345 means 1234.5 Hz.
            // SetPulseFrequency uses the same module but omits this byte.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.FSCT);
            cmdData.WriteByte(1);//Scale
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData, true);
        }


        /// <summary>
        /// Changes the duty cycle between regulation mode controls
        /// </summary>
        /// <param name="dutyCycle">Measured in percent of time the setpoint is going to be applied</param>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            // Sends the duty cycle as a plain ushort with no scale byte, in whole percent.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.PulseDutyCycle);
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Changes the duty cycle between regulation mode controls
        /// </summary>
        /// <param name="dutyCycle">Measured in .1% increments</param>
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            // Scale byte 1 followed by the value in tenths, so 505 requests 50.5%. This is the
            // same scale prefix as SetPulseFrequencyTenths.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.PulseDutyCycle);
            cmdData.WriteByte(1);//Scale
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);

        }

        /// <summary>
        /// Set the measurement correction matrix (See section 3.13 SetMeasCorrMatrix in the Programming Guide)
        /// </summary>
        /// <param name="destination">0: SetMeasCorrMatrix - Sets the correction factors for P/V/I/Phase
        ///      1: SetPowerMeasCorrMatrix - Sets the correction factors for <strong>power only</strong></param>
        /// <param name="matrix">0/1/2 for Left/Center/Right matrix</param>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Layout is destination byte, matrix byte, four real coefficients, then four reactive
            // coefficients, each in K11, K12, K21, K22 order, for 18 bytes in total. Reordering
            // the arguments silently swaps matrix entries.
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.PWRC);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);//left, center, right matrix
            cmdData.WriteShort(realK11);//Real
            cmdData.WriteShort(realK12);//Real
            cmdData.WriteShort(realK21);//Real
            cmdData.WriteShort(realK22);//Real
            cmdData.WriteShort(reacK11);//Reactive
            cmdData.WriteShort(reacK12);//Reactive
            cmdData.WriteShort(reacK21);//Reactive
            cmdData.WriteShort(reacK22);//Reactive
            return Comm.Execute(cmdData, true);
        }

        // The PIN text is followed by zeros up to a 32-byte field. For example, "1234" is followed
        // by 28 zero bytes.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.PINProtect);
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(cmdData, true);
        }

        // The minimum and maximum frequency step sizes are separate sub-commands, each carrying
        // one uint.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqStepSizeMin;
            cmdData.WriteUInt(min);
            return Comm.Execute(cmdData, true);
        }

        // Counterpart of SetFrequencyStepMinimum with the SetFreqStepSizeMax sub-command.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqStepSizeMax;
            cmdData.WriteUInt(max);
            return Comm.Execute(cmdData, true);
        }

        // Up and down gains are separate sub-commands, each carrying one ushort.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqStepGainUp;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        // Counterpart of SetStepUpGain with the SetFreqStepGainDown sub-command.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqStepGainDown;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        // The single-level form sends only the threshold. The overload below puts a state selector
        // in front of it.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetGammaThresholdHigh;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // The state selector goes before the threshold: 0 selects StateZero, 1 selects StateOne,
        // and any other value, such as 2 or -1, selects BothStates.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetGammaThresholdHigh;
            if (state == 0)   //On
                cmdData.WriteUShort((ushort)StateSelection.StateZero);
            else if (state == 1)
                cmdData.WriteUShort((ushort)StateSelection.StateOne);
            else
                cmdData.WriteUShort((ushort)StateSelection.BothStates);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Single-level form of the low threshold; only the threshold is sent.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetGammaThresholdLow;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Same state mapping as the high-threshold overload: 0 to StateZero, 1 to StateOne,
        // anything else to BothStates.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetGammaThresholdLow;
            if (state == 0)   //On
                cmdData.WriteUShort((ushort)StateSelection.StateZero);
            else if (state == 1)
                cmdData.WriteUShort((ushort)StateSelection.StateOne);
            else
                cmdData.WriteUShort((ushort)StateSelection.BothStates);
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // Sends the count alone under SetFreqTuningMax.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqTuningMax;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }

        // Same sub-command as SetMaxTuningCount plus a trailing signed word of 1. The extra word
        // is the only difference between the pulsing and non-pulsing forms.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqTuningMax;
            cmdData.WriteUShort(count);
            cmdData.WriteShort(1);
            return Comm.Execute(cmdData, true);
        }

        // The ignition mode goes out as one ushort under SetFreqIgnitionMode.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqIgnitionMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // The CEX lock mode is sent through the GeneratorTuning module, not the Cex module.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetCexLockMode;
            cmdData.WriteUShort(LockMode);
            return Comm.Execute(cmdData, true);
        }

        // The scan step size is a 4-byte value, unlike the ushort tuning settings around it.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFrequencyScanStepSize;
            cmdData.WriteUInt(stepSize);
            return Comm.Execute(cmdData, true);
        }


        // Like SetCexLockMode, this CEX setting is routed through GeneratorTuning.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetCexOutputMode;
            cmdData.WriteUShort(OutputMode);
            return Comm.Execute(cmdData, true);
        }

        // Sends the time with no state selector. The overload below adds one.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqSettlingTime;
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // Same state mapping as the gamma threshold overloads. The selector word comes before the
        // time.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqSettlingTime;
            if (state == 0)   //On
                cmdData.WriteUShort((ushort)StateSelection.StateZero);
            else if (state == 1)
                cmdData.WriteUShort((ushort)StateSelection.StateOne);
            else
                cmdData.WriteUShort((ushort)StateSelection.BothStates);
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }

        // The gain delay is one ushort under SetFreqGainDelayTime.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFreqGainDelayTime;
            cmdData.WriteUShort(delay);
            return Comm.Execute(cmdData, true);
        }


        // Sends the IMD filter frequency as a ushort, so the range is limited to 0 to 65535 in the
        // module's units.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetIMDFilterCf;
            cmdData.WriteUShort(frequency);
            return Comm.Execute(cmdData, true);
        }

        // The phase offset is a single ushort under SetCexOutputPhaseOffset.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetCexOutputPhaseOffset;
            cmdData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmdData, true);
        }

        // The correction coefficient is signed, so negative values go out in two's complement.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetPowerCorrectionCoefficient;
            cmdData.WriteShort(coeff);
            return Comm.Execute(cmdData, true);
        }

        // Sends the memory mode as one ushort under SetFixedTuningMemoryMode.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetFixedTuningMemoryMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // This method and SetFixedToVariableTuningMode use the same sub-command. They differ only
        // in the leading word, 0 here and 1 there, followed by mode.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetVariableToFixedTuningMode;
            cmdData.WriteUShort(0);//FixedFrequency = 0, FixedFrequencyMemoryMode = 1
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // The leading word of 1 is the only difference from SetVariableToFixedTuningMode.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetVariableToFixedTuningMode;
            cmdData.WriteUShort(1);//FixedFrequency = 0, FixedFrequencyMemoryMode = 1
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }

        // The payload is a DAC selector byte followed by a 4-byte time constant, 5 bytes in all.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetUserReadbackFilterConfig;
            cmdData.WriteByte(UserReadbackDAC);
            cmdData.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmdData, true);
        }

        #region Pulsing

        // Fixed layout: a leading 1, enable, duty cycle and frequency (10 bytes), then a 24-byte
        // block for state one followed by the same block for state zero, 58 bytes in total. Each
        // block holds sync delay, setpoint, regulation mode, two zero gain words, auto-tuning
        // flag, fixed frequency and tuning start frequency. The step gains are always sent as zero
        // from this method.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle,
            uint pulsingFrequency, uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode,
            ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq, uint stateZeroSyncDelay, uint stateZeroSetpoint,
            ushort stateZeroRegulationMode, ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.SetPulseControl;
            cmdData.WriteShort(1);//Dual Pulsing is always used for single-frequency pulse tuning. (Second state outputs are zero, all time)
            cmdData.WriteUShort(pulsingEnabled);
            cmdData.WriteUShort(pulsingDutyCycle);
            cmdData.WriteUInt(pulsingFrequency);
            cmdData.WriteUInt(stateOneSyncDelay);//sync delay
            cmdData.WriteUInt(stateOneSetpoint);//setpoint
            cmdData.WriteUShort(stateOneRegulationMode);
            // The gain slots stay in the frame so the later fields keep their offsets, even though
            // no gain values are sent.
            cmdData.WriteUShort(0);//step up gain
            cmdData.WriteUShort(0);//step down gain
            cmdData.WriteUShort(stateOneAutoFreqTuning);
            cmdData.WriteUInt(stateOneFixedFreq);
            cmdData.WriteUInt(stateOneTuningStartFreq);
            cmdData.WriteUInt(stateZeroSyncDelay);
            cmdData.WriteUInt(stateZeroSetpoint);//setpoint
            cmdData.WriteUShort(stateZeroRegulationMode);
            cmdData.WriteUShort(0);//step up gain
            cmdData.WriteUShort(0);//step down gain
            cmdData.WriteUShort(stateZeroAutoFreqTuning);
            cmdData.WriteUInt(stateZeroFixedFreq);
            cmdData.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(cmdData, true);
        }
        #endregion

        // Each FastDAQ setter writes a selector word, then its value. The ushort forms add a zero
        // word, so every payload is 6 bytes.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.ConfigureFastDAQ;
            cmdData.WriteUShort((ushort)FastDAQSelect.MemType);//Memory Type selection
            cmdData.WriteUShort(type);//UInt16 type defined in FastDAQMemoryType
            cmdData.WriteUShort(0);//padding
            return Comm.Execute(cmdData, true);
        }

        // Same 6-byte selector, value and padding layout, using the TriggerSource selector.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.ConfigureFastDAQ;
            cmdData.WriteUShort((ushort)FastDAQSelect.TriggerSource);//FastDAQ function selection
            cmdData.WriteUShort(source);//UInt16 selection defined in FastDAQTriggerSource
            cmdData.WriteUShort(0);//padding
            return Comm.Execute(cmdData, true);
        }

        // Same layout again with the TriggerPosition selector.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.ConfigureFastDAQ;
            cmdData.WriteUShort((ushort)FastDAQSelect.TriggerPosition);//FastDAQ function selection
            cmdData.WriteUShort(position);//UInt16 position defined in FastDAQTriggerPosition
            cmdData.WriteUShort(0);//padding
            return Comm.Execute(cmdData, true);
        }

        // The rate fills 4 bytes in place of a ushort value plus padding, so this payload is also
        // 6 bytes long.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ModuleId.GeneratorTuning);
            cmdData.SubCommand = (byte)GeneratorTuningSubCommands.ConfigureFastDAQ;
            cmdData.WriteUShort((ushort)FastDAQSelect.SampleRate);//FastDAQ function selection
            cmdData.WriteUInt(rate);//4byte rate selection
            return Comm.Execute(cmdData, true);
        }
    }
}
