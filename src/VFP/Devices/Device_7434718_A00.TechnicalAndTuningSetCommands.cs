/*
 * Builds binary command frames for the device's test, sweep-log, fault-state, calibration, legacy
 * text, EEPROM and autotune settings, and sends each one through the shared Comm object. Every
 * method creates a new AEBusCmdData from a command code, sets a subcommand for most of them,
 * appends fields in a fixed order, and returns the int status from Comm.Execute. The order of the
 * Write calls is the frame layout, so reordering or resizing a field changes what is sent. Most
 * methods are single, independent calls. The digital-signature WriteEEPROM overload chains four
 * executes and reads ReceivedData between them. Two length checks return -1 before anything
 * reaches the bus.
 */
using System;
using System.Threading;
using AECommLibrary;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, 
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData,  VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {

        //Internal logging commands
        public virtual int SetInternalLoggingEvent(
                                                    byte eventNumber,
                                                    bool enabled,
                                                    byte polarity,
                                                    byte listControl,
                                                    byte timeBase,
                                                    byte preTriggerEvents,
                                                    byte postTriggerEvents,
                                                    byte rfLoggingMode,
                                                    byte commandNumber,
                                                    byte[] commandData)
        {
            // At most 16 command bytes are accepted. A 20-byte array returns -1 without building
            // or sending a frame, and a null array throws on Length before any traffic.
            if (commandData.Length > 16)
            {
                return -1;
            }

            // Logging event options travel under the testing accessory command. The subcommand set
            // on the next line selects the operation, and every field after it is payload.
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SET_LOGGING_EVENT_OPTION;
            // The nine scalar parameters are written in declaration order, one byte each, except
            // enabled, which goes through WriteBool. Keep this order when adding or moving fields.
            busData.WriteByte(eventNumber);
            busData.WriteBool(enabled);
            busData.WriteByte(polarity);
            busData.WriteByte(listControl);
            busData.WriteByte(timeBase);
            busData.WriteByte(preTriggerEvents);
            busData.WriteByte(postTriggerEvents);
            busData.WriteByte(rfLoggingMode);
            busData.WriteByte(commandNumber);

            // A length byte precedes the variable command data. The check above caps the length at
            // 16, so the byte cast keeps the exact count. A 5-byte array sends 5 followed by its
            // five bytes, and an empty array sends a length of 0.
            busData.WriteByte((byte)commandData.Length);
            busData.WriteByteArray(commandData);

            return Comm.Execute(busData, true);
        }

        // Switches the interface chosen by selector 1 on or off. The two sibling methods use the
        // same frame with selectors 2 and 4.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_ENABLE_DISABLE_COMMUNICATION_INTERFACE;

            // The first byte selects which interface the command applies to, and the second byte
            // is 1 for enabled or 0 for disabled. The three methods differ only in this selector
            // value.
            busData.WriteByte((byte)1);
            if (enabled)
            {
                busData.WriteByte((byte)1);
            }
            else
            {
                busData.WriteByte((byte)0);
            }
            return Comm.Execute(busData, true);
        }

        // Same two-byte frame as the host-port method, with selector 2 in the first byte.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_ENABLE_DISABLE_COMMUNICATION_INTERFACE;

            busData.WriteByte((byte)2);
            if (enabled)
            {
                busData.WriteByte((byte)1);
            }
            else
            {
                busData.WriteByte((byte)0);
            }
            return Comm.Execute(busData, true);
        }

        // Same two-byte frame as the other interface methods, with selector 4 in the first byte.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_ENABLE_DISABLE_COMMUNICATION_INTERFACE;

            busData.WriteByte((byte)4);
            if (enabled)
            {
                busData.WriteByte((byte)1);
            }
            else
            {
                busData.WriteByte((byte)0);
            }
            return Comm.Execute(busData, true);
        }

        // Sweep Log Commands

        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // All sweep-log methods share one subcommand. A ushort from Sweep_Log_Commands picks
            // the operation, and a uint argument follows, here 1 to freeze or 0 to unfreeze.
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SWEEP_LOG_COMMAND;

            busData.WriteUShort((ushort)Sweep_Log_Commands.SET_FREEZE);
            if (freeze)
            {
                busData.WriteUInt(1);
            }
            else
            {
                busData.WriteUInt(0);
            }
            return Comm.Execute(busData, true);
        }

        // Uses the sweep-log layout with SET_SINGLE_SHOT_MODE and a uint of 1 or 0 for the flag.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SWEEP_LOG_COMMAND;

            busData.WriteUShort((ushort)Sweep_Log_Commands.SET_SINGLE_SHOT_MODE);
            if (enabled)
            {
                busData.WriteUInt(1);
            }
            else
            {
                busData.WriteUInt(0);
            }
            return Comm.Execute(busData, true);
        }

        // Reset takes no input, but it still writes a uint 0 after the operation code. This keeps
        // the same ushort-plus-uint layout as the other sweep-log commands.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SWEEP_LOG_COMMAND;

            busData.WriteUShort((ushort)Sweep_Log_Commands.RESET);
            busData.WriteUInt(0);
            return Comm.Execute(busData, true);
        }

        // Uses the sweep-log layout with SET_FREQ_CHANGE_TRIGGER_MODE and a 1 or 0 uint for the
        // flag.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SWEEP_LOG_COMMAND;

            busData.WriteUShort((ushort)Sweep_Log_Commands.SET_FREQ_CHANGE_TRIGGER_MODE);
            if (enabled)
            {
                busData.WriteUInt(1);
            }
            else
            {
                busData.WriteUInt(0);
            }
            return Comm.Execute(busData, true);
        }

        // Sends three ushorts: destination, a zero word, then the offset.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SET_CEX_CALIBRATION;

            busData.WriteUShort(destination);
            // The (byte)0 is widened to a ushort, so this writes a zero word in the middle slot.
            // SetCEXOutputPhaseCalibrationValue uses the same three-slot layout.
            busData.WriteUShort((byte)0);
            busData.WriteUShort(offset);
            return Comm.Execute(busData, true);
        }

        // Writes the FPGA selection, register offset and value as three ushorts in that order.
        // This differs from the phase calibration frames, which have no zero slot.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_DUAL_DMA_SET_FPGA_REGISTER;

            busData.WriteUShort(fpgaSelection);
            busData.WriteUShort(offset);
            busData.WriteUShort(value);
            return Comm.Execute(busData, true);
        }

        // The subcommand is given as the literal 48 rather than an ACCESSORY_TESTING_SUB_CMD
        // member. The payload is a single zero ushort.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = 48;

            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }

        // Fault and warning state changes share the fault-log subcommand. A FaultLog_Commands word
        // selects which kind of entry is changed.
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_FAULT_LOG_COMMAND;

            // On the wire, latchState comes before code, which is the reverse of the parameter
            // order. Swapping the arguments at a call site would send the code as the latch state.
            busData.WriteUShort((ushort)FaultLog_Commands.SET_STATE_FAULT);
            busData.WriteUShort(latchState);
            busData.WriteUShort(code);
            return Comm.Execute(busData, true);
        }

        // Uses the same three-word frame as SetFaultState, with SET_STATE_WARNING as the first
        // word, latchState second and code third.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_FAULT_LOG_COMMAND;

            busData.WriteUShort((ushort)FaultLog_Commands.SET_STATE_WARNING);
            busData.WriteUShort(latchState);
            busData.WriteUShort(code);
            return Comm.Execute(busData, true);
        }

        // Writes only destination and scale factor, as two ushorts with no zero slot between them.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SET_VEX_DSP_SCALE_FACTOR;

            busData.WriteUShort(destination);
            busData.WriteUShort(scaleFactor);
            return Comm.Execute(busData, true);
        }

        // Uses the destination, zero word, value layout of SetCEXPhaseOffsetCalibration, under its
        // own subcommand.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SET_VEX_DSP_PHASE_CALIBRATION_VALUE;

            busData.WriteUShort(destination);
            busData.WriteUShort((byte)0);
            busData.WriteUShort(value);
            return Comm.Execute(busData, true);
        }

        // The payload is one zero ushort, the same shape as ClearNonVolatileFaults but under a
        // named subcommand.
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_UP_DC_FAULT_LOG;

            busData.WriteUShort(0);
            return Comm.Execute(busData, true);
        }

        // The legacy part-number subcommand carries short ASCII text lines, each ending in a
        // newline. This method and the next three send fixed strings and take no input.
        public virtual int SetMuxSelect()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("M0\n");
            return Comm.Execute(busData, true);
        }

        // Sends the fixed text line "R\n" under the legacy subcommand.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("R\n");
            return Comm.Execute(busData, true);
        }

        // Sends the fixed text line "EC\n" under the legacy subcommand.
        public virtual int EraseConfig1()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("EC\n");
            return Comm.Execute(busData, true);
        }

        // Sends "ED\n", which differs from EraseConfig1 only in its second letter.
        public virtual int EraseConfig2()
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("ED\n");
            return Comm.Execute(busData, true);
        }

        // The frame is the letter P, then the caller's hex record unchanged, then a newline,
        // written in three calls. The record is not checked or reformatted here, so callers must
        // pass exactly the text to be sent.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("P");
            busData.WriteString(hexString);
            busData.WriteString("\n");
            return Comm.Execute(busData, true);
        }

        // Builds the same frame as ProgramHexRecord but with a leading V. A program and verify
        // pass can therefore feed the same record strings to both methods.
        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_LEGACY_PART_NUMBER_COMMAND;

            busData.WriteString("V");
            busData.WriteString(hexString);
            busData.WriteString("\n");
            return Comm.Execute(busData, true);
        }

        // Sends the calibration mode as a single ushort under its testing subcommand.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)ACCESSORY_CMD_NUMBER.AEBUS_ACC_TESTING);
            busData.SubCommand = (byte)ACCESSORY_TESTING_SUB_CMD.ACC_TESTING_SET_CALIBRATION_MODE;

            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }

        // The 'Z' frame holds the address and a length byte, then the data padded to a fixed
        // 248-byte area. It ends with module ID, block offset, the writeCalibrated flag, an
        // attribute byte and an option byte. This frame has no subcommand.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Data longer than 248 bytes returns -1 before any frame is built. A 249-byte array is
            // rejected, and a 248-byte array is sent with no padding.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData busData = new AEBusCmdData((byte)'Z');
            busData.WriteByte(address);
            busData.WriteByte((byte)data.Length);
            busData.WriteByteArray(data);
            // With 100 data bytes the filler is 148, so the data area is always 248 bytes long.
            // The length byte written before it still carries 100.
            busData.WriteZeroFiller(248 - ((byte)data.Length));                                                   //Add zero fill to equal full array size
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteBool(writeCalibrated);
            // The attribute byte is the bitwise OR of two EEPROMAttributes flags. The signing
            // overload passes this same value to each of its commands.
            busData.WriteByte((byte)(EEPROMAttributes.DATA_READ_WRITE | EEPROMAttributes.DATA_BINARY));
            busData.WriteByte((byte)EEPROMOptions.OPTION_NONE);

            return Comm.Execute(busData, true);
        }

        // Writes data and then re-signs the block in four steps: data write, command 204, command
        // 190 with local signing, and signature write. Each step runs only if the one before it
        // returned VFP_RETURN_OK. The first non-OK code is returned at once.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData busData = new AEBusCmdData((byte)'Z');
            busData.WriteByte(address);
            busData.WriteByte((byte)data.Length);
            busData.WriteByteArray(data);
            busData.WriteZeroFiller(248 - ((byte)data.Length));                                                   //Add zero fill to equal full array size
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteBool(writeCalibrated);
            busData.WriteByte((byte)(EEPROMAttributes.DATA_READ_WRITE | EEPROMAttributes.DATA_BINARY));
            busData.WriteByte((byte)EEPROMOptions.OPTION_NONE);

            // This first write sends the same frame as the other overload. A failure here returns
            // before any signing command is sent.
            int ret = Comm.Execute(busData, true);
            if (ret != (int)VFP_RETURN_VALUE.VFP_RETURN_OK)
            {
                return ret;
            }

            // Command 204 sends only the attribute byte. Its reply is needed, because the first
            // six received bytes become the checksum passed to SignTab.
            busData = new AEBusCmdData((byte)204);
            busData.WriteByte((byte)(EEPROMAttributes.DATA_READ_WRITE | EEPROMAttributes.DATA_BINARY));
            ret = Comm.Execute(busData, true);
            if (ret != (int)VFP_RETURN_VALUE.VFP_RETURN_OK)
            {
                return ret;
            }

            // Array.Copy throws if the 204 reply holds fewer than six bytes.
            byte[] checksum = new byte[6];
            Array.Copy(busData.ReceivedData, checksum, 6);

            // Command 190 is sent with module, block and attribute. Its received buffer is the
            // table that SignTab works on, so it must be fetched after the checksum.
            busData = new AEBusCmdData((byte)190);
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteByte((byte)(EEPROMAttributes.DATA_READ_WRITE | EEPROMAttributes.DATA_BINARY));
            ret = Comm.Execute(busData, true);
            if (ret != (int)VFP_RETURN_VALUE.VFP_RETURN_OK)
            {
                return ret;
            }

            // SignTab gets the 190 reply, the signature address, the six-byte checksum and the
            // constant 4. A non-OK result ends the method before the signature is written.
            ret = AEUtility.SignTab(busData.ReceivedData, digitalSignatureAddr, checksum, 4);
            if (ret != (int)VFP_RETURN_VALUE.VFP_RETURN_OK)
            {
                return ret;
            }

            // The 16 bytes copied here come from the same 190 reply buffer, starting at
            // digitalSignatureAddr, after SignTab has run on it. Array.Copy throws if the buffer
            // ends before digitalSignatureAddr plus 16.
            byte[] digitalSignature = new byte[16];
            Array.Copy(busData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // The signature is written with the same 'Z' layout, at digitalSignatureAddr with a
            // length of 16.
            busData = new AEBusCmdData((byte)'Z');
            busData.WriteByte(digitalSignatureAddr);
            busData.WriteByte((byte)(16));
            busData.WriteByteArray(digitalSignature);
            // With a 16-byte signature the filler is 248 minus 16, which is 232 bytes.
            busData.WriteZeroFiller(248 - ((byte)16));                                                            //Add zero fill to equal full array size
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            // A zero byte fills the slot where the first write carried writeCalibrated.
            busData.WriteByte((byte)0);
            busData.WriteByte((byte)(EEPROMAttributes.DATA_READ_WRITE | EEPROMAttributes.DATA_BINARY));
            busData.WriteByte((byte)EEPROMOptions.OPTION_NONE);

            // The status of this last write is returned as it is. If a later step fails, the data
            // from the first write stays written even though the signature write never ran.
            ret = Comm.Execute(busData, true);

            return ret;
        }

        // From here on, the command code is a single character cast to a byte, with no subcommand.
        // This one carries one mode byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)'\\');
            busData.WriteByte(mode);
            return Comm.Execute(busData, true);
        }

        // Sends the pulse frequency as a uint under command ']'.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)']');
            busData.WriteUInt(freq);
            return Comm.Execute(busData, true);
        }

        // Sends the duty cycle as a ushort under command '`'.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)'`');
            busData.WriteUShort(dutyCycle);
            return Comm.Execute(busData, true);
        }

        // Destination and matrix are each one byte. Eight signed shorts follow: the four real
        // coefficients, then the four reactive ones, each set in K11, K12, K21, K22 order.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)'b');

            busData.WriteByte(destination);
            busData.WriteByte(matrix);
            busData.WriteShort(realK11);
            busData.WriteShort(realK12);
            busData.WriteShort(realK21);
            busData.WriteShort(realK22);
            busData.WriteShort(reacK11);
            busData.WriteShort(reacK12);
            busData.WriteShort(reacK21);
            busData.WriteShort(reacK22);

            return Comm.Execute(busData, true);
        }

        //PIN writes
        public override int SetPINNumber(string PIN)
        {
            // The PIN text is padded with zeros to 32, with the filler count taken from the
            // character count. A 6-character PIN is followed by 26 filler bytes.
            AEBusCmdData busData = new AEBusCmdData((byte)'c');
            busData.WriteString(PIN);
            busData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(busData, true);
        }

        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // The autotune methods all use command 'v' with an ACCESSORY_AUTOTUNE_SUB_CMD
            // subcommand. Field widths differ by setting: uint for frequency steps here, ushort or
            // short elsewhere.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.MIN_FREQ_STEP;
            busData.WriteUInt(min);
            return Comm.Execute(busData, true);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // Sends the maximum frequency step as a uint, matching the width of the minimum step.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.MAX_FREQ_STEP;
            busData.WriteUInt(max);
            return Comm.Execute(busData, true);
        }

        public virtual int SetStepUpGain(ushort gain)
        {
            // Sends the step-up gain as one ushort under STEP_UP_GAIN.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.STEP_UP_GAIN;
            busData.WriteUShort(gain);
            return Comm.Execute(busData, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            // Sends the step-down gain as one ushort under STEP_DOWN_GAIN.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.STEP_DOWN_GAIN;
            busData.WriteUShort(gain);
            return Comm.Execute(busData, true);
        }

        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            // This overload sends only the threshold. The overload below adds a pulsing state word
            // in front of it.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.GAMMA_THRESHOLD_HIGH;

            busData.WriteUShort(threshold);

            return Comm.Execute(busData, true);
        }
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            // The state argument is turned into a pulsing state word, which is written before the
            // threshold under the same subcommand.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.GAMMA_THRESHOLD_HIGH;

            // Low maps to STATE_ZERO and High maps to STATE_ONE. Any other int, including values
            // outside PulsingState, falls through to STATE_TEMP rather than being rejected.
            if (state == (int)PulsingState.Low)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ZERO);
            }
            else if (state == (int)PulsingState.High)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ONE);
            }
            else
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_TEMP);
            }
            busData.WriteUShort(threshold);

            return Comm.Execute(busData, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            // Low-threshold counterpart of the single-value high-threshold form: one ushort under
            // GAMMA_THRESHOLD_LOW.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.GAMMA_THRESHOLD_LOW;

            busData.WriteUShort(threshold);

            return Comm.Execute(busData, true);
        }
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            // Uses the same state-word mapping as the high-threshold overload, followed by the low
            // threshold.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.GAMMA_THRESHOLD_LOW;

            if (state == (int)PulsingState.Low)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ZERO);
            }
            else if (state == (int)PulsingState.High)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ONE);
            }
            else
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_TEMP);
            }
            busData.WriteUShort(threshold);

            return Comm.Execute(busData, true);
        }

        public virtual int SetMaxTuningCount(ushort count)
        {
            // Sends the count alone. SetMaxTuningCountPulsing uses the same subcommand but adds a
            // trailing word.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.MAX_TUNING_COUNT;

            busData.WriteUShort(count);

            return Comm.Execute(busData, true);
        }

        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            // Under the same subcommand as SetMaxTuningCount, this frame appends
            // PulsingEnableDisable.Enable as a signed short after the count. That trailing word is
            // the only difference between the two frames.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.MAX_TUNING_COUNT;

            busData.WriteUShort(count);
            busData.WriteShort((short)PulsingEnableDisable.Enable);

            return Comm.Execute(busData, true);
        }

        //ignition mode:
        public virtual int SetIgnitionMode(ushort mode)
        {
            // Sends the ignition mode as one ushort under IGNITION_MODE.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.IGNITION_MODE;

            busData.WriteUShort(mode);
            return Comm.Execute(busData, true);
        }

        public virtual int SetCexLockMode(ushort LockMode)
        {
            // Sends the lock mode as one ushort under CEX_LOCK_MODE.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.CEX_LOCK_MODE;
            busData.WriteUShort(LockMode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetScanStepSize(uint stepSize)
        {
            // The scan step size is a uint, wider than most single-value autotune fields.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.SCAN_STEP_SIZE;
            busData.WriteUInt(stepSize);

            return Comm.Execute(busData, true);
        }

        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            // Sends the output mode as one ushort under CEX_OUTPUT_MODE.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.CEX_OUTPUT_MODE;
            busData.WriteUShort(OutputMode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetTuningStepTime(ushort time)
        {
            // This single-value form sends only the time. The overload below adds a state word in
            // front of it.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.TUNING_STEP_TIME;

            busData.WriteUShort(time);

            return Comm.Execute(busData, true);
        }

        public virtual int SetTuningStepTime(int state, ushort time)
        {
            // Maps state the same way as the gamma threshold overloads, so any value other than
            // Low or High selects STATE_TEMP. The state word is followed by the time.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.TUNING_STEP_TIME;

            if (state == (int)PulsingState.Low)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ZERO);
            }
            else if (state == (int)PulsingState.High)
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_ONE);
            }
            else
            {
                busData.WriteUShort((ushort)PulsingSubCommandParameter.PULSING_SUB_CMD_STATE_TEMP);
            }
            busData.WriteUShort(time);

            return Comm.Execute(busData, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            // Sends the delay as one ushort under TUNING_GAIN_DELAY.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.TUNING_GAIN_DELAY;
            busData.WriteUShort(delay);

            return Comm.Execute(busData, true);
        }

        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            // Sends the filter frequency as one ushort under IMD_FILTER_FREQ.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.IMD_FILTER_FREQ;

            busData.WriteUShort(frequency);

            return Comm.Execute(busData, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            // Sends the offset as one ushort under OUTPUT_PHASE_OFFSET.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.OUTPUT_PHASE_OFFSET;
            busData.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(busData, true);
        }

        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            // The coefficient is written as a signed short, so negative corrections are kept.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.USER_PWR_CORRECTION_COEFF;
            busData.WriteShort(coeff);
            return Comm.Execute(busData, true);
        }

        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            // Sends the memory mode as one ushort under USER_LIMIT_MEMORY_MODE.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.USER_LIMIT_MEMORY_MODE;

            busData.WriteUShort(mode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            // Sends the memory mode as one ushort under FIXED_FREQ_MEMORY_MODE.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.FIXED_FREQ_MEMORY_MODE;
            busData.WriteUShort(mode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            // FREQ_TUNING_MODE is shared with SetVariableToFixedTuningMode. This method puts a
            // FIXED_TO_VARIABLE option word in front of the mode, giving a two-word payload.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.FREQ_TUNING_MODE;
            busData.WriteUShort((ushort)FixedToVariableTuningSubCommandOption.FIXED_TO_VARIABLE);
            busData.WriteUShort(mode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            // Under the same subcommand, this frame carries only the mode word and no option word
            // before it.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.FREQ_TUNING_MODE;
            busData.WriteUShort(mode);

            return Comm.Execute(busData, true);
        }

        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            // Sends the DAC selection as one byte, followed by the filter time constant as a uint.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.USER_READBACK_FILTER_CONFIG;
            busData.WriteByte(UserReadbackDAC);
            busData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(busData, true);
        }

        public virtual int SetDualPulsingControls(
             ushort pulsingEnabled,
             ushort pulsingDutyCycle,
             uint pulsingFrequency,
             uint stateOneSyncDelay,
             uint stateOneSetpoint,
             ushort stateOneRegulationMode,
             ushort stateOneAutoFreqTuning,
             uint stateOneFixedFreq,
             uint stateOneTuningStartFreq,
             uint stateZeroSyncDelay,
             uint stateZeroSetpoint,
             ushort stateZeroRegulationMode,
             ushort stateZeroAutoFreqTuning,
             uint stateZeroFixedFreq,
             uint stateZeroTuningStartFreq
        )
        {
            // The payload has a constant header word, the shared pulsing fields, then a state-one
            // block and a state-zero block. Both state blocks use the same field order, so a
            // change to one must be mirrored in the other.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.DUAL_PULSING_CTRL_COMMAND;

            // A constant 1 is written as a signed short before the enable flag.
            busData.WriteShort(1);
            // The shared pulsing fields follow: enable and duty cycle as ushorts, then the
            // frequency as a uint.
            busData.WriteUShort(pulsingEnabled);
            busData.WriteUShort(pulsingDutyCycle);
            busData.WriteUInt(pulsingFrequency);

            // State one block: sync delay and setpoint as uints, then the regulation mode as a
            // ushort.
            busData.WriteUInt(stateOneSyncDelay);
            busData.WriteUInt(stateOneSetpoint);
            busData.WriteUShort(stateOneRegulationMode);
            // Two zero ushorts sit between the regulation mode and the auto-tuning flag. They are
            // not driven by any parameter. The fixed frequency and tuning start frequency follow
            // as uints.
            busData.WriteUShort(0);
            busData.WriteUShort(0);
            busData.WriteUShort(stateOneAutoFreqTuning);
            busData.WriteUInt(stateOneFixedFreq);
            busData.WriteUInt(stateOneTuningStartFreq);

            // The state-zero block repeats the state-one layout, including the two zero words, and
            // is written after state one.
            busData.WriteUInt(stateZeroSyncDelay);
            busData.WriteUInt(stateZeroSetpoint);
            busData.WriteUShort(stateZeroRegulationMode);
            busData.WriteUShort(0);
            busData.WriteUShort(0);
            busData.WriteUShort(stateZeroAutoFreqTuning);
            busData.WriteUInt(stateZeroFixedFreq);
            busData.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(busData, true);
        }

        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // The FAST_DAQ_COMMAND payload is an option word set to SET_MEMORY_TYPE, then the
            // type, then a trailing zero ushort.
            AEBusCmdData busData = new AEBusCmdData((byte)'v');
            busData.SubCommand = (byte)ACCESSORY_AUTOTUNE_SUB_CMD.FAST_DAQ_COMMAND;
            busData.WriteUShort((ushort)FastDAQSubCmdOption.FAST_DAQ_CMD_SET_MEMORY_TYPE);
            busData.WriteUShort(type);
            busData.WriteUShort(0);

            return Comm.Execute(busData, true);
        }
    }
}
