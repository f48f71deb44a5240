/*
 * Reads settings and status values from the generator for the frequency, pulsing, general, data
 * logging, fault log, reflection coefficient, ignition, sweep, recipe and SyncTech forms. Each
 * getter builds an AEBusCmdData for command 248, sets a SubCommand, writes selector words and runs
 * it through Comm.Execute. It then decodes the reply from fixed byte offsets of ReceivedData with
 * BitConverter, which uses the platform byte order. A nonzero status is returned at once, so ref
 * outputs stay as the caller passed them and out outputs keep their preset defaults. The two log
 * readers request numbered packets until the device-reported count is reached, join their payloads
 * and split the bytes into entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;

//
//
//	File:		Device_7434725_A00.cs
//
//	Contents:	Device interface to a Generator 74-434725-xxx.
//


namespace VFP.Devices
{
    partial class Device_7434725_A00 : VFP.Devices.AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCRailVoltage, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        #region Frequency Form

        // Subcommand 94 serves both tuning mask time getters, and its selector word encodes the
        // state together with requested or actual. Here state 0 sends selector 0 and any other
        // state sends 2, while GetActualTuningMaskTime sends 1 and 3. So state 1, 5 or -1 all read
        // the same value.
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 94;
            if (state == 0)
            {
                command.WriteShort(0);
            }
            else
            {
                command.WriteShort(2);
            }

            // On a failed exchange the status goes back to the caller before any decoding, and
            // maskTime keeps whatever value was passed in.
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            // Only the first two reply bytes are used, read as an unsigned 16-bit value.
            maskTime = System.BitConverter.ToUInt16(command.ReceivedData, 0);
            return status;
        }

        // This is the actual-value counterpart of GetRequestedTuningMaskTime on subcommand 94.
        // State 0 maps to selector 1 and every other state maps to selector 3.
        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 94;
            if (state == 0)
            {
                command.WriteShort(1);
            }
            else
            {
                command.WriteShort(3);
            }

            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            maskTime = System.BitConverter.ToUInt16(command.ReceivedData, 0);
            return status;
        }

        // Subcommand 111 with selector 0 for state 0 and 1 for any other state. The reply is read
        // as a 12-byte record: two 16-bit fields at offsets 0 and 2, then two 32-bit fields at
        // offsets 4 and 8.
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 111;
            if (state == 0)
            {
                command.WriteShort(0);
            }
            else
            {
                command.WriteShort(1);
            }

            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }

            // The four ref outputs are assigned only after a successful exchange. A failure leaves
            // all of them unchanged.
            stepDirection = System.BitConverter.ToUInt16(command.ReceivedData, 0);
            detectionThreshold = System.BitConverter.ToUInt16(command.ReceivedData, 2);
            stepSize = System.BitConverter.ToUInt32(command.ReceivedData, 4);
            startFrequency = System.BitConverter.ToUInt32(command.ReceivedData, 8);

            return status;
        }

        #endregion

        #region Pulsing Form

        // Subcommand 114 carries the pulse modulation values. Selector 1 returns the frequency as
        // a 32-bit value. frequency is preset to 0 so the out parameter is defined even when the
        // exchange fails.
        public virtual int GetPulsingModulationFrequency(out UInt32 frequency)
        {
            int status;
            frequency = 0;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 114;
            command.WriteUShort(1);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            frequency = System.BitConverter.ToUInt32(command.ReceivedData, 0);
            return status;
        }

        // This uses the same subcommand 114 as GetPulsingModulationFrequency but with selector 2.
        // The duty cycle comes back as a 16-bit value, and the output is preset to 0 for the
        // failure path.
        public virtual int GetPulsingModulationDutyCycle(out UInt16 dutyCycle)
        {
            int status;
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 114;
            command.WriteUShort(2);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            dutyCycle = System.BitConverter.ToUInt16(command.ReceivedData, 0);
            return status;
        }

        #endregion

        #region General Form

        // Subcommand 117 with selector 1 returns the setpoint change mask time as a 16-bit value
        // in the first two reply bytes. time is left unchanged on failure.
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 117;
            command.WriteUShort(1);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            time = System.BitConverter.ToUInt16(command.ReceivedData, 0);
            return status;
        } 

        #endregion

        #region Data Logging Form

        // Subcommand 120 groups the data logging queries, each picked by its selector word.
        // Selector 0 is read here as a 32-bit capture mode, selector 1 gives the time base and
        // selector 10 the status byte.
        public int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 120;
            command.WriteUShort(0);
            int status = Comm.Execute(command, true);
            if (status != 0)
            {
                return status;
            }

            mode = System.BitConverter.ToUInt32(command.ReceivedData, 0);

            return status;
        }

        // This is the selector 1 query of subcommand 120, and it decodes a 32-bit time base from
        // offset 0. timeBase is untouched on failure.
        public int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 120;
            command.WriteUShort(1);
            int status = Comm.Execute(command, true);
            if (status != 0)
            {
                return status;
            }

            timeBase = System.BitConverter.ToUInt32(command.ReceivedData, 0);

            return status;
        }

        // Selector 10 of subcommand 120 returns one status byte that holds four flags. All four
        // ref outputs keep their incoming values if the exchange fails.
        public int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 120;
            command.WriteUShort(10);
            int status = Comm.Execute(command, true);
            if (status != 0)
            {
                return status;
            }

            // Bits 0 to 3 map to enabled, armed, triggered and dataAvailable, and the upper four
            // bits are ignored. For example, 0x0B (binary 1011) gives enabled, armed and
            // dataAvailable true and triggered false.
            byte dataLogStatus = command.ReceivedData[0];
            enabled = ((dataLogStatus & 0x01) == 0x01);
            armed = ((dataLogStatus & 0x02) == 0x02);
            triggered = ((dataLogStatus & 0x04) == 0x04);
            dataAvailable = ((dataLogStatus & 0x08) == 0x08);

            return status;
        }

        // Reads the whole customer log in two phases. It first fetches packets 0, 1, 2 and so on
        // with subcommand 121 and buffer selector 0, joining their payloads into one byte list. It
        // then cuts that list into DataLogEntry objects at 0xFF bytes.
        public int GetInternalDataLogContentsCustomer(ref List<Forms.DataLogging.DataLogEntry> logEntries)
        {
            UInt16 buffer = 0x0000;
            UInt16 packets = 0x0000;

            // The list is cleared before any exchange, so if a packet request fails part way the
            // caller gets the error status and an empty list, not partial entries.
            logEntries.Clear();

            List<Byte> logData = new List<byte>();

            // Request the data packets from the device
            do
            {
                AEBusCmdData command = new AEBusCmdData(248);
                command.SubCommand = 121;
                command.WriteUShort(0x0000); // Buffer 0 - Customer Log Buffer
                command.WriteUShort(buffer);
                int status = Comm.Execute(command, true);
                if (status != 0)
                {
                    return status;
                }

                // Each reply carries at offset 2 the highest packet index, which is re-read on
                // every pass. The loop runs while the incremented index is still at most that
                // value. A reported count of 2 therefore makes three requests, for packets 0, 1
                // and 2.
                packets = System.BitConverter.ToUInt16(command.ReceivedData, 2);
                // The first 6 bytes of each reply are a header and are skipped. Only bytes up to
                // ReceivedDataLength are taken, so any unused space in ReceivedData is ignored.
                for (int idx = 6; idx < command.ReceivedDataLength; idx++)
                {
                    logData.Add(command.ReceivedData[idx]);
                }

            } while (++buffer <= packets);

            // Break apart the received data into log entries
            int startIndex = 0;
            int endIndex = 0;

            logEntries.Clear();
            // With no payload bytes at all there is nothing to split, so success is returned with
            // an empty list.
            if (logData.Count == 0)
            {
                return 0;
            }
            // Each entry runs from startIndex up to, but not including, the next 0xFF found from
            // startIndex + 1, so the byte at startIndex always opens the entry. For example, bytes
            // FF 10 20 FF 30 give entries (0, 3) and (3, 2). The second search from index 4
            // returns -1, which makes the last entry take the rest of the list and stop.
            do
            {
                // The search starts at startIndex + 1 so a 0xFF at startIndex does not match
                // itself. Any match is therefore greater than zero, and -1 means no further
                // marker.
                endIndex = logData.IndexOf(0xFF, startIndex + 1);
                if (endIndex > 0)
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(logData, startIndex, (endIndex - startIndex)));
                }
                else
                {
                    logEntries.Add(new Forms.DataLogging.DataLogEntry(logData, startIndex, (logData.Count - startIndex)));
                    break;
                }
                startIndex = endIndex;
            } while (endIndex > 0);

            return 0;
        }

        #endregion

        #region Fault Log

        // Uses the same packet loop as GetInternalDataLogContentsCustomer, but with subcommand 122
        // and selector word 0. The joined payload is then parsed as back-to-back fixed 14-byte
        // FaultLogEntry records.
        public int GetFaultLogContents(ref List<Forms.DataLogging.FaultLogEntry> logEntries)
        {
            UInt16 buffer = 0x0000;
            UInt16 packets = 0x0000;

            logEntries.Clear();

            List<Byte> logData = new List<byte>();

            // Request the data packets from the device
            do
            {
                AEBusCmdData command = new AEBusCmdData(248);
                command.SubCommand = 122;
                command.WriteUShort(0x0000);
                command.WriteUShort(buffer);
                int status = Comm.Execute(command, true);
                if (status != 0)
                {
                    return status;
                }

                // Offset 2 again gives the highest packet index. The loop requests packets 0
                // through that index, and each payload is taken from reply byte 6 onward.
                packets = System.BitConverter.ToUInt16(command.ReceivedData, 2);
                for (int idx = 6; idx < command.ReceivedDataLength; idx++)
                {
                    logData.Add(command.ReceivedData[idx]);
                }

            } while (++buffer <= packets);

            // Break apart the received data into log entries
            int startIndex = 0;

            logEntries.Clear();
            do
            {
                // A record is parsed only while at least 14 bytes remain from startIndex. With 30
                // bytes, records start at 0 and 14, and at 28 the test 28 > 16 ends the loop, so
                // the last 2 bytes are dropped. With an empty list, 0 > -14 stops at once.
                if (startIndex > (logData.Count - 14))
                {
                    break;
                }

                // If constructing a record throws, that record is left out of the list and parsing
                // moves on to the next 14-byte boundary, so one bad record does not end the read.
                try
                {
                    Forms.DataLogging.FaultLogEntry logEntry = new Forms.DataLogging.FaultLogEntry(logData, startIndex);
                    logEntries.Add(logEntry);
                }
                catch
                {
                }

                startIndex += 14;

            } while (true);

            return 0;
        }
        #endregion

        #region Reflection Coefficient Form


        // Subcommand 131 takes no selector words. The reply holds two 32-bit floats, the gamma
        // magnitude at offset 0 and the gamma angle at offset 4. Both outputs are preset to 0 so
        // they are defined on the failure path.
        public virtual int GetReflectionCoefficient(out float gammaMagnitude, out float gammaAngle)
        {
            gammaMagnitude = 0;
            gammaAngle = 0;
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 131;
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            gammaMagnitude = System.BitConverter.ToSingle(command.ReceivedData, 0);
            gammaAngle = System.BitConverter.ToSingle(command.ReceivedData, 4);

            return status;
        }
        #endregion

        #region Faster Deterministic Ignition Form

        // Subcommand 136 with selector 0 for state 0 and 1 for any other state. The fast ignition
        // mode is returned as a raw 16-bit value, and mode is left unchanged on failure.
        public virtual int GetStateFastIgnitionMode(int state, ref UInt16 mode)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 136;
            if (state == 0)
            {
                command.WriteUShort(0);
            }
            else
            {
                command.WriteUShort(1);
            }

            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            mode = System.BitConverter.ToUInt16(command.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Continuous Sweep Form

        // Subcommand 138 is sent with no selector words. The enabled flag is passed back as the
        // raw 16-bit value rather than turned into a bool, so callers decide how to read nonzero
        // values.
        public virtual int GetContinuousSweepEnabled(ref UInt16 enabled)
        {
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 138;
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            enabled = System.BitConverter.ToUInt16(command.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Simple Recipe Form

        // The caller must pass a non-null array, because its Length is read first. An array of any
        // length other than 16 is replaced by a new zeroed 16-byte array, which the caller then
        // sees through ref, even if the exchange later fails.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 227;
            command.WriteUShort(0);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            // Exactly ReceivedDataLength bytes are copied from offset 0 into checkSum. A reply
            // shorter than 16 bytes leaves the trailing bytes of the array as they were before the
            // call.
            Array.Copy(command.ReceivedData, checkSum, command.ReceivedDataLength);

            return status;
        }
        #endregion //SimpleRecipeForm

        #region SyncTech Form

        // Subcommand 302 holds the SyncTech settings, picked by selector word. Selector 1 is the
        // auto data enable, 2 the auto data address and 3 the cable termination. Here only the
        // first reply byte is read, and Convert.ToBoolean makes any nonzero byte true.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled )
        {
            enabled = false;
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 302;
            command.WriteUShort(1);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            enabled = Convert.ToBoolean(command.ReceivedData[0]);

            return status;
        }

        // Selector 2 of subcommand 302 returns the auto data address as a 16-bit value from offset
        // 0. address is preset to 0 so it is defined when the exchange fails.
        public virtual int GetSyncTechAutoDataAddress(out UInt16 address)
        {
            address = 0;
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 302;
            command.WriteUShort(2);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            address = System.BitConverter.ToUInt16(command.ReceivedData, 0);

            return status;
        }

        // Selector 3 of subcommand 302 reads the cable termination from the first reply byte, and
        // any nonzero value counts as on. The output stays false if the exchange fails.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            int status;
            AEBusCmdData command = new AEBusCmdData(248);

            command.SubCommand = 302;
            command.WriteUShort(3);
            if ((status = Comm.Execute(command, true)) != 0)
            {
                return status;
            }
            on = Convert.ToBoolean(command.ReceivedData[0]);

            return status;
        }
        #endregion //SyncTechForm
    }
}
