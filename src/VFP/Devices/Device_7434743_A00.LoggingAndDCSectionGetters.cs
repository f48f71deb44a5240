/*
 * Reads settings, status words and stored logs from the device over the AE bus. Each method builds
 * one extended command, sets its subcommand, writes the request words or bytes, runs it through
 * Comm.Execute and parses cmdData.ReceivedData by fixed byte offsets. A result that is not OK is
 * returned at once; most methods then leave their ref outputs as the caller passed them, but the
 * two log-contents readers clear their list first and GetConfigFileData may already have replaced
 * its buffer. The data-log readers fetch every page, join the payloads and split the bytes into
 * entries. The sweep-log, config-error-log and config-file readers return one page per call along
 * with the paging values the caller needs for the next call.
 */
using System;
using System.Collections.Generic;

using AECommLibrary;

using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;

namespace VFP.Devices
{
    partial class Device_7434743_A00 : AEDevice, Forms.Main.Input.IPowerOnOff
                                       , Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
                                       , Forms.Main.Readout.IPowerReadoutSingleDualPulsing
                                       , Forms.Main.Input.IRegulationModeMultiLevelPulsing
										, Forms.Main.Input.IRegulationMode
										, Forms.Main.Input.IControlMode
										, Forms.Main.Input.ISetpoint
										, Forms.Main.Input.ISetpointDualLevelPulsing
										, Forms.Main.Readout.IExternalReadbackBias
										, Forms.Main.Info.IUnitInfo
                                        , Forms.Main.Info.IGeneratorReadings
                                        , Forms.Main.Info.IFenneRo
                                        , Forms.Main.Info.IProcessStatus
                                        , Forms.Main.Info.IFaultsWarnings
                                        , Forms.Main.IBasicViewDualPulsing
                                        , Forms.Main.IBasicViewStandard
                                        , Forms.Configuration.SerialPort.ISerialPort
										, Forms.Configuration.Network.INetwork
										, Forms.Configuration.Watchdog.IWatchdog
										, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode
										, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
                                        , Forms.Configuration.Limits.IPowerLimits
                                        , Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing
                                        , Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode
                                        , Forms.Configuration.SetpointRamping.IRampingMemoryMode
                                        , Forms.Configuration.RTC.IRealTimeClock
                                        , Forms.Configuration.Recipe.IRecipe
                                        , Forms.Configuration.IEditRecipeDualPulsing
                                        , Forms.Configuration.IEditRecipe
                                        , Forms.Configuration.PIN.IPINReadOnly
                                        , Forms.Configuration.PIN.IExtendedPINReadOnly
                                        , Forms.Configuration.ArcManagement.IArcConfiguration
                                        , Forms.Configuration.ArcManagement.IArcConfigurationCustom
                                        , Forms.Configuration.ArcManagement.IArcStatus
                                        , Forms.Configuration.CEX.ICexControl
                                        , Forms.Configuration.Pulsing.IPulsingMode
                                        , Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend
                                        , Forms.Configuration.Pulsing.ISyncDelayDualPulsing
                                        , Forms.Configuration.Pulsing.ISlaveDualPulsing
                                        , Forms.Configuration.Pulsing.IPulsingOutput
                                        , Forms.Configuration.Pulsing.IPulsingRamp
                                        , Forms.Configuration.Pulsing.IPulseSyncOutputDelay3
                                        , Forms.Configuration.Pulsing.IPulseSyncOutputDelay1
                                        , Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode
                                        , Forms.Configuration.Pulsing.IPulsingCapabilities
                                        , Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays
                                        , Forms.Configuration.Pulsing.IMeasuredPulsingParameters
                                        , Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
                                        , Forms.Configuration.Pulsing.IPulseWarningFaultStatus
                                        , Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState
                                        , Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
										, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime
										, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing
										, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing
										, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
										, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
										, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing
										, Forms.Configuration.Frequency.IFrequencyBasic
										, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds
										, Forms.Configuration.Frequency.IFastIgnitionTuning
										, Forms.Configuration.Frequency.IFastIgnition
										, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
                                        , Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
										, Forms.Configuration.Frequency.IIgnitionMode
										, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing
										, Forms.Configuration.Frequency.IFrequencyStep
                                        , Forms.Configuration.Frequency.IFrequencyStepGain
                                        , Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo
                                        , Forms.Configuration.Frequency.IFrequencyTuningMode
                                        , Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
                                        , Forms.Configuration.Frequency.ISweepParametersGammaAvgMask
										, Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing
										, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
										, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
										,Forms.Configuration.Frequency.IContinuousSweep
										, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold
										, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing
										, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE
                                        , Forms.Configuration.Frequency.ITuningDelayEvent
                                        , Forms.Configuration.Pulsing.IPSyncInMultiplier
                                        , Forms.Configuration.UserCard.IUserReadbackFilterConfig
                                        , Forms.Configuration.UserCard.IUserCardLowScale
                                        , Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated
                                        , Forms.Configuration.General.ISetpointChangeMaskTime
                                        , Forms.Configuration.General.IUnlockedFaultLatchState
                                        , Forms.Configuration.IMD.IIMDControl
                                        , Forms.Configuration.ConfigFile.IDeviceConfig
                                        , Forms.Configuration.SyncTech.ISyncTech
                                        , Forms.SmithChart.ISmithChart
                                        , Forms.Logging.ILogging
                                        , Forms.Monitor.IMonitor
                                        , Forms.Statistics.IStatisticsDisplay
                                        , Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
                                        , Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
                                        , IFastDAQDebug
                                        , IFastDAQ
                                        , Forms.Technical.PIN.IPINEdit
                                        , Forms.Technical.PIN.IExtendedPINEdit
                                        , Forms.Technical.ControlLoop.ILoopOperation
                                        , Forms.Technical.ControlLoop.IDACSlider
                                        ,Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
                                        , Forms.Technical.SPIBusADCData.IMainBoostADC
                                        , Forms.Technical.SPIBusADCData.IBuckADC
                                        , Forms.Technical.SPIBusADCData.IRFControlADC
                                        , Forms.Technical.Measurement.IMeasurementData
                                        , Forms.Technical.Measurement.IMeasurementCorrectionFactors
                                        , Forms.Technical.UserCard.IUserCardBase
                                        , Forms.Technical.UserCard.IInputLatchData
                                        , Forms.Technical.UserCard.IOutputLatchData
                                        , Forms.Technical.UserCard.IUserCardSetpointInput
                                        , Forms.Technical.UserCard.IUserCardDCBiasInput
                                        , Forms.Technical.UserCard.IForwardPowerDAC
                                        , Forms.Technical.UserCard.IReflectedPowerDAC
                                        , Forms.Technical.UserCard.IDeliveredPowerDAC
                                        , Forms.Technical.Thermistor.IColdplateWaterThermistor
                                        , Forms.Technical.Thermistor.IBoostThermistor
                                        , Forms.Technical.Thermistor.IBuckThermistor
                                        , Forms.Technical.Thermistor.IRFControlThermistor
                                        , Forms.Technical.DMA.IRegisterEditorDualPulsing
                                        , Forms.Technical.DMA.IDCSectionFPGA
                                        , Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
                                        , Forms.Technical.MaskedFaults.IMaskedFaultsNV
                                        , Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
                                        , Forms.Technical.Fan.IFanOperation4
                                        , Forms.Technical.Fan.IFanSpeed4SingleCommand
                                        , Forms.Technical.Fan.IFanAirFlow
                                        , Forms.Technical.LEDPanel.ILEDPanel
                                        ,Forms.Technical.DCSection.IACLine3Phase
                                        , Forms.Technical.DCSection.IDCVoltageCurrent
                                        , Forms.Technical.DCSection.IBuckLEM
                                        , Forms.Technical.CEX.IPhaseOffsetCalibration
                                        , Forms.Technical.CEX.IOutputAmplitudeScaleFactor
                                        , Forms.Technical.CEX.IOutputPhaseCalibrationValue
                                        ,Forms.Technical.DCFaultLog.IDCFaultLog
                                        , Forms.EEPROM.IEEPROMDigitalSignature
                                        , Forms.EEPROM.IEEPROM
                                        , Forms.TuningLog.ITuningLogDualPulsing
                                        , Forms.TuningLog.ITuningLog
                                        , Forms.SweepLog.ISweepLog
                                        , Forms.ResetStatistics.IResetStatistics
                                        , Forms.DataLogging.IDataLogging
                                        , Forms.DataLogging.IInternalLogging
                                        , Forms.DataLogging.ILoggingEvent
                                        , Forms.DataLogging.ICommunicationLogging
                                        , Forms.ConfigFileEditor.IConfigFile
                                        , Forms.EasyButton.IEasyButtonConfigFile
                                        , Forms.EasyButton.IEasyButton
                                        , Forms.AutoRun.IAutoRunDualPulsing
                                        , Forms.AutoRun.IAutoRun
    {
        #region IDCSectionFPGA


        #endregion // IDCSectionFPGA

        #region IUserReadbackFilterConfig and IUserCardLowScale

        // Sends the source word and reads back two signed 16-bit values: gain from reply bytes 0–1
        // and offset from bytes 2–3. BitConverter decodes them in the platform byte order. If the
        // exchange fails, the error code is returned and gain and offset keep the values the
        // caller passed in.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.USER_CARD_SCALING_MODE_WRITE_READ_USER_CARD_SCALING_FACTOR_REFLECTED_POWER;
            // The source word is the only request payload, so the subcommand and this word
            // together select the data the device returns.
            cmdData.WriteUShort(source);

            // The reply is read from cmdData.ReceivedData only after the result check, because on
            // failure its contents are not used.
            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            // Example on a little-endian machine: reply bytes 0x10 0x00 0xF6 0xFF give gain 16 and
            // offset -10.
            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same request and reply layout as the reflected-power reader; only the subcommand
        // differs. Gain comes from bytes 0–1 and offset from bytes 2–3, both signed.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DELIVERED_POWER;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Same two-short reply layout as the other user-card scaling readers, under the DC bias
        // input subcommand.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DC_BIAS_INPUT;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);
            if (result != 0)
            {
                return result;
            }

            gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

            return result;
        }

        #endregion // IUserReadbackFilterConfig and IUserCardLowScale

        #region IInternalLogging

        // Uses the shared logging read subcommand with logger byte 0 and field byte 0. The flag is
        // taken from the first reply byte, and BitConverter.ToBoolean treats any nonzero byte as
        // true.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)0); // Internal
            cmdData.WriteByte((byte)0); // Disable
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // Same query as the internal-logging flag except for logger byte 1. Both loggers share one
        // subcommand, so the first request byte alone decides which logger answers.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)1); // Communication
            cmdData.WriteByte((byte)0); // Disable
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // Field byte 3 on the internal logger. The reply's first four bytes are returned as an
        // unsigned 32-bit value with no interpretation, so callers must map the number to a mode
        // themselves.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)0); // Internal
            cmdData.WriteByte((byte)3); // Memory mode
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

			mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Communication-logger version of the memory-mode query: logger byte 1, field byte 3,
        // 32-bit value from reply bytes 0–3.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)1); // Communication
            cmdData.WriteByte((byte)3); // Memory mode
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Field byte 4 on the internal logger. The 32-bit reply value is passed back unchanged.
        public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)0); // Internal
            cmdData.WriteByte((byte)4); // Buffer mode
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Communication-logger version of the buffer-mode query: logger byte 1, field byte 4.
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)1); // Communication
            cmdData.WriteByte((byte)4); // Buffer mode
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Field byte 5 on the internal logger. The mask is returned as the raw 32 bits from reply
        // bytes 0–3, so each bit keeps the position the device gave it.
        public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ;
            cmdData.WriteByte((byte)0); // Internal
            cmdData.WriteByte((byte)5); // Process Status Mask
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            mask = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // The reply starts with a 16-bit event count in bytes 0–1, followed by one byte per event.
        // The caller's list is cleared only after a successful exchange, so on error it keeps its
        // old contents.
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_EVENT_CONFIG_READ;
            cmdData.WriteUShort((ushort)0); // Logger Selection - operation for logging event
            cmdData.WriteUShort((ushort)0); // Event configuration mode - List
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            eventList.Clear();

            ushort events = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            // The bound is events + 2 because the event bytes start right after the two-byte
            // count. Example: a count of 3 appends reply bytes 2, 3 and 4. A count of 0 leaves the
            // list empty.
            for (int index = 2; index < events + 2; index++)
            {
                eventList.Add(cmdData.ReceivedData[index]);
            }

            return result;
        }

        // Sends configuration mode 1 and the event number. The reply holds fixed single-byte
        // fields at positions given by LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE, followed by a run
        // of variable-length command records. The scalar outputs are set before the records are
        // parsed.
        public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase,
                                                                ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode,
                                                                ref List<Tuple<byte, byte[]>> commands)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_EVENT_CONFIG_READ;
            cmdData.WriteUShort((ushort)1); // Event configuration mode - Event
            cmdData.WriteUShort(eventNumber); // Event Selection
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            // Any nonzero byte at the enable position gives true. The remaining fields are copied
            // as raw bytes from their fixed positions.
            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, (int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.ENABLE_1) == true;
            polarity = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.EVENT_POLARITY_2];
            timeBase = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.TIME_BASE_3];
            preTriggerEvents = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.PRE_TRIGGER_NUMBER_4];
            postTriggerEvents = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.POST_TRIGGER_NUMBER_5];
            rfLoggingMode = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.RF_LOGGING_MODE_6];
            // This count, and no end-of-data marker, decides how many command records are read
            // below.
            byte numberOfCommands = cmdData.ReceivedData[(int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.NUMBER_OF_COMMANDS_7];

            commands.Clear();

            // Records are packed back to back as a command byte, a length byte, then that many
            // parameter bytes. Example: with a count of 2 and bytes 0x10 0x02 0xAA 0xBB 0x20 0x00,
            // the list gets (0x10, [0xAA, 0xBB]) and (0x20, []).
            int index = (int)LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.COMMANDS_8;
            for (int commandIndex = 0; commandIndex < numberOfCommands; commandIndex++)
            {
                byte command = cmdData.ReceivedData[index];
                index++;
                byte commandParameterLength = cmdData.ReceivedData[index];
                index++;
                // A zero length still produces an empty array rather than null, so every tuple
                // carries a usable parameter array.
                byte[] parameters = new byte[commandParameterLength];
                // With no parameters, index stays where it is, so the next record's command byte
                // is the very next byte.
                if (commandParameterLength > 0)
                {
                    Array.Copy(cmdData.ReceivedData, index, parameters, 0, commandParameterLength);
                    index += commandParameterLength;
                }

                commands.Add(new Tuple<byte,byte[]>(command, parameters));
            }

            return result;
        }

        // Sends the host-port selector. The 16-bit reply from bytes 0–1 counts as enabled only
        // when it equals ColdfireConsoleEnabled.ENABLED; any other value gives false.
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_INTERFACE_COMMAND;
            cmdData.WriteUShort((ushort)AEBusCommand.ColdfireConsole.HOST_PORT);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == (ushort)AEBusCommand.ColdfireConsoleEnabled.ENABLED;

            return result;
        }

        // Same query as the host-port reader with the flash-port selector, and the same rule that
        // only the ENABLED value counts as true.
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_INTERFACE_COMMAND;
            cmdData.WriteUShort((ushort)AEBusCommand.ColdfireConsole.FLASH_PORT);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == (ushort)AEBusCommand.ColdfireConsoleEnabled.ENABLED;

            return result;
        }

        // Same query with the Ethernet-port selector; only an exact ENABLED reply gives true.
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_INTERFACE_COMMAND;
            cmdData.WriteUShort((ushort)AEBusCommand.ColdfireConsole.ETHERNET_PORT);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == (ushort)AEBusCommand.ColdfireConsoleEnabled.ENABLED;

            return result;
        }

        #endregion // IInternalLogging

        #region Data Logging Tab

        // Reads the internal data log page by page, joins each page's payload into one byte list
        // and cuts that list into entries at every byte 255. It returns 0 when done, or the first
        // failing exchange's code, in which case the caller gets an empty list.
        public virtual int GetInternalDataLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            // currentEntry is the page number requested next. totalEntries is refreshed from every
            // reply and serves as the loop limit.
            ushort currentEntry = 0;
            ushort totalEntries = 0;

            // Clearing before any request means a failure partway through leaves the caller with
            // an empty list, not a partial one.
            logEntries.Clear();

            List<byte> data = new List<byte>();

            // A do-while is used so that page 0 is always requested before the page count is
            // known. Example: a reply count of 2 leads to requests for pages 0, 1 and 2.
            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
                cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_DATA_LOGGING_READ;
                cmdData.WriteUShort((ushort)0); // Internal
                cmdData.WriteUShort(currentEntry);
                int result = Comm.Execute(cmdData, true);
                if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
                {
                    return result;
                }

                // Because the limit is re-read from bytes 2–3 of each reply, a count that changes
                // between pages takes effect at the next loop check.
                totalEntries = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                // Each reply has a six-byte header, so only bytes from offset 6 up to
                // ReceivedDataLength are appended to the joined stream.
                for (int index = 6; index < cmdData.ReceivedDataLength; index++)
                {
                    data.Add(cmdData.ReceivedData[index]);
                }

                currentEntry++;
            } while (currentEntry <= totalEntries);

            int start = 0;
            int end = 0;

            logEntries.Clear();

            // If no page carried any payload, there are no entries to split and the result is an
            // empty list with 0.
            if (data.Count == 0)
            {
                return 0;
            }

            // Each entry runs from one 255 byte up to, but not including, the next one. The first
            // entry starts at offset 0 whatever its first byte is.
            while (true)
            {
                // The search starts at start + 1 so the delimiter that begins the current entry is
                // not found again; without this, start would never move forward. Example: for
                // [255,1,2,255,3], the first search finds 3 and gives entry (0,3); the next search
                // from 4 finds nothing.
                end = data.IndexOf((byte)255, start + 1);
                // Any index found is at least start + 1, so it is always above 0; IndexOf returns
                // -1 when there is no further 255 byte.
                if (end > 0)
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(data, start, end - start));
                }
                else
                {
                    // The last entry takes all remaining bytes. In the example above it is (3,2),
                    // covering [255,3].
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(data, start, data.Count - start));
                    break;
                }

                start = end;
            }

            // The literal 0 is returned, not the last exchange result.
            return 0;
        }

        // Same paging, joining and 255-delimited splitting as the internal data-log reader, but
        // with logger word 1 so that the communication log is read.
        public virtual int GetCommunicationLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            ushort currentEntry = 0;
            ushort totalEntries = 0;

            logEntries.Clear();

            List<byte> data = new List<byte>();

            do
            {
                AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
                cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_DATA_LOGGING_READ;
                cmdData.WriteUShort((ushort)1); // Communication
                cmdData.WriteUShort(currentEntry);
                int result = Comm.Execute(cmdData, true);
                if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
                {
                    return result;
                }

                // Bytes 2–3 of each reply give the page limit, re-checked after every page exactly
                // as in the internal reader.
                totalEntries = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

                for (int index = 6; index < cmdData.ReceivedDataLength; index++)
                {
                    data.Add(cmdData.ReceivedData[index]);
                }

                currentEntry++;
            } while (currentEntry <= totalEntries);

            int start = 0;
            int end = 0;

            logEntries.Clear();

            if (data.Count == 0)
            {
                return 0;
            }

            while (true)
            {
                // Searching from start + 1 keeps the loop moving past the delimiter at the start
                // of the current entry.
                end = data.IndexOf((byte)255, start +1);
                if (end > 0)
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(data, start, end - start));
                }
                else
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(data, start, data.Count - start));
                    break;
                }

                start = end;
            }

            return 0;
        }

        #endregion // Data Logging Tab

        #region Sweep Log Tab

        // Reads a single sweep-log page. The caller drives paging by calling again with later page
        // numbers up to the returned lastPage. Entries are cleared only after a successful
        // exchange.
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<Forms.SweepLog.SweepLogEntry> entries)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.LOGGING_COMMANDS_SWEEPLOG_PAGE_READ;
            cmdData.WriteUShort(page);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            // Reply bytes 2–3 give the last page number, and bytes 4–5 give how many payload bytes
            // this page carries.
            lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            ushort bytesInPage = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            // Adding the six header bytes turns the payload count into an end offset within
            // ReceivedData. Example: 24 payload bytes give an end of 30, so entries are read at
            // offsets 6, 14 and 22, which makes three entries.
            bytesInPage += 6; // Initial page information bytes;

            int dataIndex = 6;
            entries.Clear();
            while (dataIndex < bytesInPage)
            {
                // The 32-bit raw value is scaled by DDSClockFrequency / 2^32. Adding 2^31 before
                // the division rounds to the nearest integer instead of truncating. Example: a raw
                // value of 0x40000000 with a clock of 100000000 gives 25000000.
                long frequency4hzres = ((long)BitConverter.ToUInt32(cmdData.ReceivedData, dataIndex) * (long)DDSClockFrequency + 0x80000000L) / 0x100000000L;
                // The signed 16-bit amplitude is divided by 2^15, which puts it in the range -1 to
                // just under 1. Example: 16384 gives 0.5 and -32768 gives -1.0.
                float RFAmplitude = (float)(BitConverter.ToInt16(cmdData.ReceivedData, dataIndex + 4) / (Math.Pow(2.0, 15.0)));
                // The phase is passed on as the raw unsigned 16-bit value, with no scaling.
                ushort gammaPhase = BitConverter.ToUInt16(cmdData.ReceivedData, dataIndex + 6);

                entries.Add(new Forms.SweepLog.SweepLogEntry(frequency4hzres, RFAmplitude, gammaPhase));

                dataIndex += 8; // 8 bytes for each entry, 4 byteFrequency, 2 Byte RFAmplitude, 2 Byte Phase
            }

            return result;
        }

        #endregion // Sweep Log Tab

        // The request is three words: the source and two zero words. The reply's first 16-bit
        // value is the offset.
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.CEX_COMMAND_READ_OUTPUT_PHASE_OFFSET;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0); // Not used
            cmdData.WriteUShort(0); // Not used

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Sends the FPGA selection and register offset. The reply's first 16 bits are returned as
        // the register value.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_FPGA_READ;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Sends a single zero word. The 16-bit status from reply bytes 0–1 is returned raw, so any
        // bit meanings are left to the caller.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.EXTENDED_NON_VOLATILE_FAULT_STATUS_READ;
            cmdData.WriteUShort(0);
            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            status = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Unlike the CEX phase readers, this request carries only the source word. The scale
        // factor is the unsigned 16-bit value in reply bytes 0–1.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.CEX_COMMAND_WRITE_READ_OUTPUT_AMPLITUDE_SCALE_FACTOR;
            cmdData.WriteUShort(source);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            scaleFactor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Uses the same three-word request shape as the phase-offset reader. The calibration value
        // comes from reply bytes 0–1.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.CEX_COMMAND_READ_OUTPUT_PHASE_CALIBRATION_VALUE;
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0); // Not used
            cmdData.WriteUShort(0); // Not used

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        #region IBuckLEM

        // The LEM number is the only request parameter. The current is returned as the raw
        // unsigned 16-bit reading, and this method applies no scaling.
        public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_MONITORING_BUCK_LEM;
            cmdData.WriteUShort(lem);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            current = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }


        #endregion // IBuckLEM

        #region IDCVoltageCurrent

        // Sends a zero word. The voltage is the raw unsigned 16-bit value from reply bytes 0–1.
        public virtual int GetDCVoltage(ref ushort voltage)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_MONITORING_DC_VOLTAGE;
            cmdData.WriteUShort((ushort)0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            voltage = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Same zero-word request and 16-bit raw reply as the voltage reader, under the DC current
        // subcommand.
        public virtual int GetDCCurrent(ref ushort current)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_MONITORING_DC_CURRENT;
            cmdData.WriteUShort((ushort)0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            current = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Same zero-word request and 16-bit raw reply as the voltage reader, under the DC power
        // subcommand.
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_MONITORING_DC_POWER;
            cmdData.WriteUShort((ushort)0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            power = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        #endregion // IDCVoltageCurrent

        #region DC Fault Log Tab

        // Reads the whole latched DC fault log in one exchange and returns it as 16-bit words. A
        // new array replaces the caller's reference, so its size always follows the reply length.
        public virtual int GetDCLatchedFaultLog(ref ushort[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.DC_SECTION_MONITORING_UPDATE_LATCHED_DC_FAULT_LOG;
            cmdData.WriteUShort((ushort)0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Halving the reply length drops an odd trailing byte. Example: 10 bytes give 5 words
            // and 9 bytes give 4; an empty reply gives a zero-length array.
            data = new ushort[cmdData.ReceivedDataLength / 2];
            for (int index = 0; index < data.Length; index++)
            {
                data[index] = BitConverter.ToUInt16(cmdData.ReceivedData, index * 2);
            }

            return result;
        }

        #endregion // DC Fault Log Tab

        #region IFastDAQ

        // Uses selector word 0. The 16-bit reply is returned as the debug mode.
        public virtual int GetFastDAQDebugMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.FAST_DATA_ACQUISITION_DEBUG;
            cmdData.WriteUShort((ushort)0); // Mode
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // The channel is sent in the same word that the mode reader fills with 0, so asking for
        // channel 0 returns the same value as the mode query.
        public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.FAST_DATA_ACQUISITION_DEBUG;
            cmdData.WriteUShort((ushort)channel);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }
            variable = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        #endregion // IFastDAQ

        // Reads one block of the configuration error log, starting at startEntry. The device's
        // start index is written back to startEntry, and the index for the next call goes to
        // nextEntry. The text payload is split into entries at ':' and '.' characters.
        public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.CONFIGURATION_COMMANDS_CONFIG_ERROR_LOG;
            cmdData.WriteUShort((ushort)startEntry);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            // The start index comes from reply bytes 0–3's first half and the next index from
            // bytes 4–5; bytes 2–3 are skipped. The text starts at byte 6.
            startEntry = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            nextEntry = BitConverter.ToUInt16(cmdData.ReceivedData, 2 + 2);

            entries.Clear();

            // Encoding.Default depends on the runtime, so non-ASCII bytes may decode differently
            // on different hosts.
            string data = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 6, cmdData.ReceivedDataLength - 6);

            int index = 0;
            // Each pass takes the text before the first ':' if there is one past position 0,
            // otherwise the text before the first '.'. Example: "A: B. C" gives "A" and "B", and
            // the trailing " C" has no delimiter, so it is dropped.
            while(true)
            {
                index = data.IndexOf(':');
                // A delimiter at position 0 does not end an entry; the ':' test then falls through
                // to the '.' test, and if neither is found past position 0 the loop stops.
                if (index > 0)
                {
                    entries.Add(data.Substring(0, index).Trim());
                    data = data.Substring(index + 1);
                }
                else
                {
                    index = data.IndexOf('.');
                    if (index > 0)
                    {
                        entries.Add(data.Substring(0, index).Trim());
                        data = data.Substring(index + 1);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return result;
        }

        // Reads one page of the configuration file, starting at startByte. The header's start,
        // page length and next-byte values are written back, and the payload is copied to the
        // start of data. The payload is not cleared or trimmed, so the caller should use
        // pageLength to know how many bytes are valid.
        public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength,
                                             ref ushort nextByte)
        {
            // A buffer shorter than 248 bytes is replaced before the request, so the caller's
            // reference can change even when the exchange fails.
            if (data.Length < 248)
            {
                data = new byte[248];
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_REQUEST;
            cmdData.WriteUShort((ushort)startByte);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            // Without the six header bytes, the three values and the payload offset below would
            // have no data to read, so the call is reported as AE_RTN_FAIL.
            if (cmdData.ReceivedDataLength < 6)
            {
                return (int)RetVal_CSerMaster.AE_RTN_FAIL;
            }

            // The header holds start, page length and next byte as 16-bit values at offsets 0, 2
            // and 4.
            startByte = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            // Everything after the header is copied, based on ReceivedDataLength rather than on
            // pageLength.
            Array.Copy(cmdData.ReceivedData, 6, data, 0, cmdData.ReceivedDataLength - 6);

            return result;
        }

        // Sends a zero word. The file length is the unsigned 32-bit value in reply bytes 0–3.
        public virtual int GetConfigFileLength(ref uint length)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_LENGTH;
            cmdData.WriteUShort((ushort)0);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            length = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

		// Sends a zero word under the erase-request subcommand. The 16-bit status from reply bytes
		// 0–1 is returned as received.
		public virtual int GetConfigEraseStatus(ref ushort status)
		{
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.BUCKS_CONFIGURATION_FILE_OPERATION_ERASE_REQUEST;
            cmdData.WriteUShort((ushort)0);
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

			status = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

			return result;
		}

        // Sends a zero word. The 16-bit mode from reply bytes 0–1 is returned raw.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)AEBusCommand.CommandTypes.EXTENDED_COMMAND);
            cmdData.SubCommand = (ushort)AEBusCommand.SubCommandType.CALIBRATION_COMMANDS_ENABLE_CALIBRATION_MODE;
            cmdData.WriteUShort((ushort)0); // Read
            int result = Comm.Execute(cmdData, true);
            if (result != (int)RetVal_CSerMaster.AE_RTN_OK)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }
    }
}
