/*
 * Reads and writes device settings over the AE bus, one request per method. Each method builds an
 * AEBusCmdData from a command code, may set a SubCommand, and appends payload fields in order, so
 * the order of the Write calls fixes the byte layout on the wire. It then passes the request to
 * Comm.Execute and returns that result, and the getters treat only 0 as success. On success a
 * getter decodes ReceivedData at fixed offsets, either as trimmed text or as unsigned integers
 * through BitConverter. No method keeps state between calls; Comm is the only thing they share.
 */
using AECommLibrary;
using System;
using System.Text;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice,
                                        Forms.Main.Input.IPowerOnOff,
                                        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                        Forms.Main.Input.IRegulationMode,
                                        Forms.Main.Input.IControlMode,
                                        Forms.Main.Input.ISetpoint,
                                        Forms.Main.Input.ISetpointDualLevelPulsing,
                                        Forms.Main.Readout.IExternalReadbackBias,
                                        Forms.Main.Info.IUnitInfo,
                                        Forms.Main.Info.IGeneratorReadings,
                                        Forms.Main.Info.IFenneRo,
                                        Forms.Main.Info.IProcessStatus,
                                        Forms.Main.Info.IFaultsWarnings,
                                        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
                                        Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
                                        Forms.Main.Readout.IPowerReadoutDev2,
                                        Forms.Main.Readout.IFrequencyReadoutDev2,
                                        Forms.Main.Readout.IOutputVoltageCurrentDev2,
                                        Forms.Main.Readout.IPhaseReadoutSingleDev2,
                                        Forms.Main.Input.IMediumFrequencyInput,
                                        Forms.Configuration.SerialPort.ISerialPort,
                                        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                        Forms.Configuration.Limits.IPowerLimits,
                                        Forms.Configuration.Network.INetwork,
                                        Forms.Configuration.Watchdog.IWatchdog,
                                        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
                                        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
                                        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                        Forms.Configuration.RTC.IRealTimeClock,
                                        Forms.Configuration.Recipe.IRecipe,
                                        Forms.Configuration.IEditRecipeDualPulsing,
                                        Forms.Configuration.IEditRecipe,
                                        Forms.Configuration.PIN.IPINReadOnly,
                                        Forms.Configuration.PIN.IExtendedPINReadOnly,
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
                                        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                        Forms.Configuration.Frequency.IFastIgnitionTuning,
                                        Forms.Configuration.Frequency.IFastIgnition,
                                        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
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
                                        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                        Forms.Configuration.UserCard.IUserCardLowScale,
                                        Forms.Configuration.UserCard.IUserCardConfiguration,
                                        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                        Forms.Configuration.General.ISetpointChangeMaskTime,
                                        Forms.Configuration.General.IUnlockedFaultLatchState,
                                        Forms.Configuration.Match.IMatchControlMode,
                                        Forms.Configuration.Match.IMatchFactoryRestoreControl,
                                        Forms.Configuration.Match.IMatchPinDiode,
                                        Forms.Configuration.Match.IMatchProcessStatus,
                                        Forms.Configuration.Match.IMatchTuningParameters,
                                        Forms.Configuration.Match.IIgnitionPresetPinDiode,
                                        Forms.Configuration.ConfigFile.IDeviceConfig,
                                        Forms.Configuration.SyncTech.ISyncTech,
                                        Forms.SmithChart.ISmithChart,
                                        Forms.Logging.ILogging,
                                        Forms.Monitor.IMonitor,
                                        Forms.Statistics.IStatisticsDisplay,
                                        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                                        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        Forms.FastDAQ.IFastDAQDebug,
                                        Forms.FastDAQ.IFastDAQ,
                                        Forms.Technical.PIN.IPINEdit,
                                        Forms.Technical.PIN.IExtendedPINEdit,
                                        Forms.Technical.PIN.ITemporaryPINEdit,
                                        Forms.Technical.PIN.IExtendedTemporaryPINEdit,
                                        Forms.Technical.ControlLoop.ILoopOperation,
                                        Forms.Technical.ControlLoop.IDACSlider,
                                        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                        Forms.Technical.SPIBusADCData.IMainBoostADC,
                                        Forms.Technical.SPIBusADCData.IBuckADC,
                                        Forms.Technical.SPIBusADCData.IRFControlADC,
                                        Forms.Technical.Measurement.IMeasurementDataADC,
                                        Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamicPIN,
                                        Forms.Technical.Measurement.IInstantaneousCoefficients,
                                        Forms.Technical.UserCard.IUserCardBase,
                                        Forms.Technical.UserCard.IInputLatchData,
                                        Forms.Technical.UserCard.IOutputLatchData,
                                        Forms.Technical.UserCard.IUserCardSetpointInput,
                                        Forms.Technical.UserCard.IUserCardDCBiasInput,
                                        Forms.Technical.UserCard.IForwardPowerDAC,
                                        Forms.Technical.UserCard.IReflectedPowerDAC,
                                        Forms.Technical.UserCard.IDeliveredPowerDAC,
                                        Forms.Technical.Thermistor.IColdplateWaterThermistor,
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
                                        Forms.AutoRun.IAutoRun
    {
        // Writes the setpoint change mask time with command 118, subcommand 117. A fixed ushort 1
        // goes ahead of the value, so the payload is four bytes: 1, then time.
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 117;
            cmd.WriteUShort(1);
            // The value must follow the fixed leading 1; writing it first would put the time where
            // the device reads that leading field.
            cmd.WriteUShort(time);

            // Returns Comm.Execute's result unchanged. Callers here treat 0 as success, and no
            // reply data is read.
            return Comm.Execute(cmd, true);
        }
        // Sends a single ushort under subcommand 126, a two-byte payload with no leading field,
        // unlike SetSetpointChangeMaskTime.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 126;
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        // Puts frequency and duty cycle in one request: a four-byte uint, then a two-byte ushort,
        // six bytes in all. Swapping the two Write calls would change the wire layout.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 127;
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }
        // Shares subcommand 158 with SetCurrentRegModeIgnitionTimer, and the leading ushort picks
        // both the field and the state. State 0 sends 2 and any other state sends 0, so states 1
        // and 5 give the same request. Example: state 1 with setpoint 500 sends ushort 0, then
        // uint 500.
        public virtual int SetCurrentRegModeIgnitionSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 158;
            cmd.WriteUShort(state == 0 ? (ushort)2 : (ushort)0);
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }
        // Same subcommand as the setpoint setter, but the selectors 3 (state 0) and 1 (any other
        // state) pick the timer, so the two methods differ only in these values. Example: state 0
        // with timer 2000 sends ushort 3, then uint 2000.
        public virtual int SetCurrentRegModeIgnitionTimer(int state, uint timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 158;
            cmd.WriteUShort(state == 0 ? (ushort)3 : (ushort)1);
            cmd.WriteUInt(timer);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 302 carries several SyncTech fields, each picked by the first ushort; 1 picks
        // this enable flag.
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 302;
            cmd.WriteUShort(1);
            // Convert.ToUInt16 maps true to 1 and false to 0, so only those two values can be
            // sent.
            cmd.WriteUShort(System.Convert.ToUInt16(enabled));

            return Comm.Execute(cmd, true);
        }
        // Selector 2 under the same subcommand. The address is sent as given, with no range check
        // in this method.
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 302;
            cmd.WriteUShort(2);
            cmd.WriteUShort(address);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 302; //Set Sync Tech Data
            cmd.WriteUShort(3); //Cable Termination
            cmd.WriteUShort(System.Convert.ToUInt16(on)); //0 or 1

            return Comm.Execute(cmd, true);
        }
        // Sends command 119 with no subcommand and no payload. The return value only reports how
        // the exchange went.
        public virtual int ClearFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(119);

            return Comm.Execute(cmd, true);
        }
        // Command 120, subcommand 7, with one ushort argument that is always 0; callers cannot
        // pass any other value through this method.
        public virtual int RestoreMatchFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 7;
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
        // The value goes out as one byte followed by a zero byte, a two-byte payload. Values up to
        // 255 fit, and the second byte never varies.
        public virtual int SetMatchPinDiodePositions(byte value)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 86; //Match Network Set Constant Ignition PIN Diode
            cmd.WriteByte(value); //Set PIN Diode Possitions (Network)
            cmd.WriteByte(0);

            return Comm.Execute(cmd, true);
        }
        // Mode is passed on as a ushort without a check, so this method does not enforce which
        // modes the device accepts.
        public virtual int SetMatchControlMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 93; //Match Network Set Control Mode
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // This setter and the match setters after it all follow one shape: command 120, one
        // subcommand, one ushort payload. They differ only in the subcommand.
        public virtual int SetMatchTuningWaitTime(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 103; //Match Network Set Tuning Wait Time
            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }
        // Builds the same two-byte payload as SetMatchPinDiodePositions, but under subcommand 100,
        // so the two methods write different settings.
        public virtual int SetIgnitionPresetPinDiodePositions(byte value)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 100; //Match Network Set Ignition Preset PIN Diode
            cmd.WriteByte(value); //Set PIN Diode Possitions (Network)
            cmd.WriteByte(0);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 104 with the threshold as a single ushort, so values above 65535 cannot be
        // sent.
        public virtual int SetMatchRetuningThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 104; //Match Network Set Retuning Threshold
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 106. A count of 0 is sent as is; this method does not reject it.
        public virtual int SetMatchMaxTuningCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 106; //Match Network Set Max Tuning Count
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }
        public virtual int SetMatchIgnitionDetectionThreshold(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 116; //Match Network Set Ignition Detection Threshold
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }
        // Subcommand 207 with mode as a ushort, in the same shape as SetMatchControlMode under a
        // different subcommand.
        public virtual int SetMatchOptimalFrequencyTuneMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(120);

            cmd.SubCommand = 207; //Match Network Set Optimal Frequency Tuning Mode
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }
        // Command 126 takes the index as its only payload, with no SubCommand set. The device, not
        // this method, decides which indexes are valid.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmd = new AEBusCmdData(126);

            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }
        // Reads one identifier string with command 130 and selector byte 3. Each other command-130
        // getter below differs only in that selector byte.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            //Get the firmware number of the ColdFire bootloader.
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            commandBuffer.WriteByte(3);
            // Nothing is read from the reply until the result has been checked.
            int error = Comm.Execute(commandBuffer, true);

            // On failure the ref string is left as the caller passed it, not cleared.
            if (error != 0)
            {
                return error;
            }

            // Decodes only the first ReceivedDataLength bytes with Encoding.Default, whose code
            // page depends on the platform and runtime. Trim then removes surrounding whitespace,
            // and an empty reply gives an empty string.
            firmwareNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        // Selector 4; otherwise the same as GetColdFireBootloaderFirmwareNumber, including leaving
        // firmwareNum unchanged on error.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // This one selector byte is all that separates this request from the other command-130
            // string reads.
            commandBuffer.WriteByte(4);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 5, decoded like the other string getters.
            commandBuffer.WriteByte(5);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 6; the reply text is decoded and trimmed the same way.
            commandBuffer.WriteByte(6);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            //Get the version of the firmware on the DC control main FPGA board.
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 7. The part number string is decoded exactly like the firmware numbers
            // above.
            commandBuffer.WriteByte(7);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 8, one above the main FPGA request.
            commandBuffer.WriteByte(8);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 9; the selectors for this group run 7, 8, 9 in the order of the three
            // methods.
            commandBuffer.WriteByte(9);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            //Get the APPLICATION (vax2) firmware number FP

            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 13; the string getters here skip 10 through 12.
            commandBuffer.WriteByte(13);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            //Get the BOOTLOADER (NIOS) firmware number FP

            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 14, read back as text in the same way.
            commandBuffer.WriteByte(14);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            //Get the part number as a string

            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 15; failure leaves partNum unchanged.
            commandBuffer.WriteByte(15);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 16, one past the first config file request.
            commandBuffer.WriteByte(16);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 17.
            commandBuffer.WriteByte(17);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData commandBuffer = new AEBusCmdData(130);

            // Selector 18. The result still goes into a parameter named partNum, and it is decoded
            // like every other string getter.
            commandBuffer.WriteByte(18);
            int error = Comm.Execute(commandBuffer, true);

            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(commandBuffer.ReceivedData, 0, commandBuffer.ReceivedDataLength).Trim();

            return error;
        }
        // Command 132 with selector byte 0; the phase offset comes from the first two reply bytes.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(132);

            cmdBuffer.WriteByte(0);
            int numErrors = Comm.Execute(cmdBuffer, true);
            
            if (numErrors != 0)
            {
                return numErrors;
            }

            // BitConverter reads in the host's byte order, so the result matches the device's
            // value only when both use the same order. The same holds for every numeric getter
            // here.
            PhaseOffset = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Selector 0 of command 138 returns only the timeout, as a four-byte uint at offset 0.
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(138);

            cmdBuffer.WriteByte(0);
            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            time = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Selector 1 of the same command returns a ten-byte record: uint time at offset 0, then
        // ushorts mode at 4, state1Gamma at 6 and state0Gamma at 8.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(138);

            cmdBuffer.WriteByte(1);
            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            // Each read needs ReceivedData to reach its offset plus field size, which is 10 bytes
            // for state0Gamma, or BitConverter throws instead of returning a code.
            time = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 8);

            return numErrors;
        }
        // Uses an out parameter, so timer is set to 0 first. The compiler requires that before the
        // early return, so a failed call reports 0 rather than the caller's earlier value.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            AEBusCmdData cmdBuffer = new AEBusCmdData(139);

            cmdBuffer.WriteByte(0);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            timer = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Command 140 needs no payload. Like GetWatchdogTimer, it leaves 0 in time when the
        // exchange fails.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AEBusCmdData cmdBuffer = new AEBusCmdData(140);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            time = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Commands 144 and 145 each return one four-byte uint with no request payload, so the
        // minimum and maximum take two separate exchanges.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(144);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(145);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Sends no selector byte; the state overload below adds one for states 0 and 1.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(146);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // State 0 sends selector 2 and state 1 sends selector 1. Any other state writes nothing,
        // so its request matches the parameterless overload.
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(146);

            if (state == 0)
            {
                cmdBuffer.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdBuffer.WriteByte(1);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Sends selector 0 explicitly, whereas the parameterless GetTuningStartFrequency sends no
        // byte at all.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(148);

            cmdBuffer.WriteByte(0);
            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Maps state 0 to 2, state 1 to 1 and every other value to 0. State 7 therefore gives the
        // same request as the parameterless overload.
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(148);

            if (state == 0)
            {
                cmdBuffer.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdBuffer.WriteByte(1);
            }
            else
            {
                cmdBuffer.WriteByte(0);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Command 151 with no payload returns three ushorts at offsets 0, 2 and 4. The out values
        // are zeroed first, so a failure reports zeros.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmdBuffer = new AEBusCmdData(151);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 4);

            return numErrors;
        }
        // The selector here is a ushort, not a byte: 4 for state 0 and 1 for any other state. The
        // values start at offset 2, not 0, so reply bytes 2 to 7 become mode, up and down, and the
        // first two bytes are skipped.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmdBuffer = new AEBusCmdData(151);

            if (state == 0)
            {
                cmdBuffer.WriteUShort(4);
            }
            else
            {
                cmdBuffer.WriteUShort(1);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 6);

            return numErrors;
        }
        // Selector 2 of command 151. Only the ushort at offset 2 is read, the same offset-2 layout
        // as the state overload of GetRampParameters.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdBuffer = new AEBusCmdData(151);

            cmdBuffer.WriteUShort(2);
            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 2);

            return numErrors;
        }
        // Selector 5 of the same command, read at offset 2 like GetRampMemoryMode; mode stays 0 on
        // failure.
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmdBuffer = new AEBusCmdData(151);

            cmdBuffer.WriteUShort(5);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            mode = BitConverter.ToUInt16(cmdBuffer.ReceivedData, 2);

            return numErrors;
        }
        // Sends no selector byte. The state overload sends 3 for states other than 0 and 1, so for
        // those states the two overloads are not the same request.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(158);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            threshold = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Maps state 0 to 2, state 1 to 1 and anything else to 3. In every case the reply is one
        // uint at offset 0.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(158);

            if (state == 0)
            {
                cmdBuffer.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdBuffer.WriteByte(1);
            }
            else
            {
                cmdBuffer.WriteByte(3);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            threshold = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(159);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            time = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Unlike the other state overloads, this one does no remapping: state 0 sends 0 and state
        // 1 sends 1.
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(159);
            // The cast keeps only the low eight bits in the default unchecked context, so state
            // 257 sends 1 and a negative state wraps.
            cmdBuffer.WriteByte((byte)state);
            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            time = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Command 160 with no selector byte returns one uint at offset 0.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(160);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            delay = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // State 0 sends 2 and state 1 sends 1. Other states add no byte, so they match the
        // parameterless overload.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(160);


            if (state == 0)
            {
                cmdBuffer.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdBuffer.WriteByte(1);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            delay = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // Command 161 without a selector returns the fixed frequency as a uint at offset 0.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(161);

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
        // State 0 sends 6, state 1 sends 4 and any other state sends 0. Only the selector changes;
        // the reply is always one uint at offset 0.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmdBuffer = new AEBusCmdData(161);


            if (state == 0)
            {
                //State 0, i.e., frequency step state 0 freq.
                cmdBuffer.WriteByte(6);
            }
            else if (state == 1)
            {
                //State 1, i.e., frequency step state 1 freq.
                cmdBuffer.WriteByte(4);
            }
            else
            {
                // This fallback sends an explicit 0 byte while the parameterless overload sends
                // nothing, so the two requests are not byte-identical.
                cmdBuffer.WriteByte(0);
            }

            int numErrors = Comm.Execute(cmdBuffer, true);

            if (numErrors != 0)
            {
                return numErrors;
            }

            frequency = BitConverter.ToUInt32(cmdBuffer.ReceivedData, 0);

            return numErrors;
        }
    }
}
