/*
 * Reads settings and status from the unit for the interfaces this class implements. Each method
 * builds an AEBus command 0xF8 with a sub-command, usually writes a 16-bit selector that picks
 * which value to report, runs it through Comm.Execute and decodes the reply bytes at fixed offsets
 * with BitConverter. Whatever code Comm.Execute returns is passed straight back: on failure, ref
 * outputs keep the caller's values and out outputs keep the defaults set at entry. The two log
 * readers request one page per index until the page count from the reply is passed. They
 * concatenate every page's payload and then split it into entries, either at 0xFF markers or into
 * fixed 14-byte records.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AECommLibrary;
using VFP;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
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
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;

namespace VFP.Devices
{
    /// <summary>
    /// Defines special functions for VFPs part number 7434711-A00
    /// </summary>
    partial class Device_7434711_A00 : AEDevice
        , IPowerOnOff
        , IControlMode
        , IRegulationModeMultiLevelPulsing
        , IRegulationMode
        , ISetpointDualLevelPulsing
        , ISetpoint
        , IPowerReadoutSingleDualPulsing
        , IFrequencyReadoutSingleDualPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IGeneratorReadings
        , IFaultsWarnings
        , IFenneRo
        , IProcessStatus
        , IBasicViewDualPulsing
        , IBasicViewStandard
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , IFrequencyBasicMemoryAndRampTime
        , IFrequencyBasicAndMemoryMode
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , ISweepParametersMultiLevelPulsing
        , IFrequencySkip
        , IConfigurableIgnitionMultiLevelPulsing
        , IFastIgnitionTuningStepBoundsMultiLevelPulsing
        , IFastIgnitionTuningStepBounds
        , IFastIgnitionTuning
        , IFastIgnition
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE
        , IPulsingMode
        , IPulsingParametersTenthsSimultaneousSend
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulseWarningErrorThreshold
        , IPulseWarningFaultStatus
        , IPulseMeasurementDelays
        , IMeasuredPulsingParameters
        , IPulsingCapabilities
        , IPowerEdgeRampingDualPulsing
        , IFrequencyEdgeRampingDualPulsing
        , IPulseModulation
        , IPulseBoost
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , VFP.Forms.Configuration.Network.INetwork
        , VFP.Forms.Configuration.Watchdog.IWatchdog
        , IIMDControl
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryMode
        , VFP.Forms.Configuration.SerialPort.ISerialPort
        , VFP.Forms.Configuration.Recipe.IRecipe
        , IEditRecipeDualPulsingFinalOutput
        , IEditRecipeDualPulsing
        , IEditRecipe
        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , ICexControl
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IUserCardConfiguration
        , IReflectedPowerTimer
        , IRealTimeClock
        , IDualPulsingParamConsolidated
        , IPINReadOnly
        , ISetpointChangeMaskTime
        , IUnlockedFaultLatchState
        , ISyncTech
        , IReflectionCoefficient
        , IPINEdit
        , IPerformanceMonitorStatistics
        , IFanOperation4
        , IFanSpeed4SingleCommand
        , IFanSmokeDetector2
        , IFanAirFlow
        , VFP.Forms.Technical.LEDPanel.ILEDPanel
        , IACLine3Phase
        , IDCRailVoltage
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , ILoopOperation
        , IDACSlider
        , IMotherboardOnboardADC
        , IMainBoostADC
        , IUserCardADC
        , IBuckADC
        , IBuckADC25
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IRegisterEditorDualPulsing
        , IDCSectionFPGA
        , IColdplateWaterThermistor
        , IBoostThermistor
        , IBuckThermistor
        , IMeasurementDelayTimeDualPulsing
        , IDCFaultLog
        , IUserCardBase
        , IOutputLatchData
        , IInputLatchData
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
        , IEEPROMDigitalSignature
        , IEEPROM
        , IConfigFile
        , ILogging
        , IMonitor
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IFastDAQ
        , IResetStatistics
        , ISmithChart
        , IDataLogging
        , IInternalLoggingWithStatus
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
        , ICustomerInternalDataLogging
        , ISweepLogWithPSync
        , ISweepLog
        , ITuningLogDualPulsing
        , ITuningLog
        , IDeviceConfig
        , IAutoRunDualPulsing
        , IAutoRun
        , VFP.Forms.EasyButton.IEasyButtonConfigFile
        , VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Gets the tuning mask time for "Generator On" and "Pulse On" when Control Mode is set to Pulsing.
        /// </summary>
        /// <param name="state">0 for generator on, 1 for pulse on.</param>
        /// <param name="maskTime">The active tuning mask time.</param>
        /// <returns></returns>
        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            // Sub-command 0x5E takes a selector word naming which mask time to report.
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x5E;

            // Only state 0 selects the "Generator On" value (selector 1); every other state, not
            // just 1, sends selector 3. So a state of 2 also reads the "Pulse On" time.
            if (state == 0)
            {
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }

            // On a failed exchange maskTime is not written, so the caller's previous value stays
            // in place.
            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // The reply carries the mask time as a 16-bit value in its first two bytes.
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get the configurable ignition parameters.
        /// </summary>
        /// <param name="state">0 for step operations; 1 for ignition timeout.</param>
        /// <param name="stepDirection">0 for up, 1 for down, 2 for both (step op) or up/start (ignition timeout).</param>
        /// <param name="detectionThreshold">Detection threshold.</param>
        /// <param name="stepSize">Step size (ignored for step ops direction both).</param>
        /// <param name="startFrequency">Starting frequency (ignored for step ops).</param>
        /// <returns></returns>
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection,
                        ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            // Sub-command 0x6F returns the whole ignition parameter set for one state in a single
            // reply.
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x6F;

            // State 0 sends selector 0 (step operations); any other state sends selector 1
            // (ignition timeout).
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Reply layout: direction at bytes 0–1, threshold at 2–3, step size at 4–7, start
            // frequency at 8–11. All four outputs are filled even when the summary says a field is
            // ignored for the chosen state, so the reply must hold at least 12 bytes.
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);

            return rc;
        }

        /// <summary>
        /// Gets the pulsing modulation frequency.
        /// </summary>
        /// <param name="frequency">modulation frequency in Hz.</param>
        /// <returns></returns>
        public virtual int GetPulsingModulationFrequency(out UInt32 frequency)
        {
            // An out parameter must be assigned before the early return, so 0 is what the caller
            // sees when the command fails.
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0x72 serves both modulation readings; selector 1 picks the frequency and
            // selector 2 the duty cycle.
            cmd.SubCommand = 0x72;
            cmd.WriteUShort(1);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Frequency is read as a 32-bit value from the start of the reply.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets the pulsing modulation duty cycle.
        /// </summary>
        /// <param name="dutyCycle">Modulation Duty Cycle in 10ths.</param>
        /// <returns></returns>
        public virtual int GetPulsingModulationDutyCycle(out UInt16 dutyCycle)
        {
            // Reset to 0 so the failure path still assigns the out parameter.
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x72;
            // Selector 2 of sub-command 0x72 returns the duty cycle, read below as a 16-bit value
            // in tenths. For example, a raw 455 means 45.5 %.
            cmd.WriteUShort(2);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Gets the setpoint change mask time.
        /// </summary>
        /// <param name="time">Setpoint change mask time in ms.</param>
        /// <returns></returns>
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0x75 with selector 1 returns the setpoint change mask time; time is left
            // untouched on failure.
            cmd.SubCommand = 0x75;
            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Gets the data logging capture mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0x78 groups the data logging queries: selector 0 gives the capture mode,
            // 1 the time base and 10 the status byte.
            cmd.SubCommand = 0x78;
            cmd.WriteUShort(0);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // The capture mode comes back as a 32-bit value, not the 16-bit width used by most
            // other readings here.
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Gets the data logging time base in ms
        /// </summary>
        /// <param name="timeBase"></param>
        /// <returns></returns>
        public int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x78;
            cmd.WriteUShort(1);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Time base is a 32-bit value in ms from the first four bytes of the reply.
            timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }

        /// <summary>
        /// Gets the data log status.
        /// </summary>
        /// <param name="enabled">Logging enabled status. 0 = Disabled, 1 = Enabled</param>
        /// <param name="armed">Armed status. 0 = not armed, 1 = armed</param>
        /// <param name="triggered">Triggered status. 0 = not triggered, 1 = triggered</param>
        /// <param name="dataAvailable">Data available status. 0 = not available, 1 = available</param>
        /// <returns></returns>
        public int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x78;
            // Selector 10 returns a single status byte whose low four bits are flags.
            cmd.WriteUShort(10);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Each flag is one bit: bit 0 enabled, bit 1 armed, bit 2 triggered, bit 3 data
            // available. For example, status 0x05 gives enabled and triggered but not armed and
            // not available. Bits 4–7 are ignored.
            byte status = cmd.ReceivedData[0];
            enabled = (status & 0x01) == 0x01;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            return rc;
        }

        /// <summary>
        /// Gets the contents of the datalog.
        /// </summary>
        /// <param name="logEntries"></param>
        /// <returns></returns>
        public int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            // index is the page being requested and numRecords the page count reported by the
            // unit; both are 16-bit to match the words written to and read from the command.
            UInt16 index = 0;
            UInt16 numRecords = 0;
            // The list is emptied up front and entries are added only after every page is read, so
            // any failed page returns with the list empty rather than partly filled.
            logEntries.Clear();
            List<byte> datalog = new List<byte>();

            // A do-while always requests page 0 first, because the page count is only known from a
            // reply.
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
                cmd.SubCommand = 0x79;
                cmd.WriteUShort(0);
                // Sub-command 0x79 takes selector 0 followed by the page index to read.
                cmd.WriteUShort(index);

                int rc = Comm.Execute(cmd, true);
                if (rc != ReturnCodes.SUCCESS)
                {
                    return rc;
                }
                // The page count sits at reply bytes 2–3. It is re-read from every reply, so the
                // value in the last page received decides when the loop stops.
                numRecords = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                // The first six reply bytes are a header; only bytes from offset 6 up to the
                // received length are log payload.
                for (int byteIndex = 6; byteIndex < cmd.ReceivedDataLength; byteIndex++)
                {
                    datalog.Add(cmd.ReceivedData[byteIndex]);
                }
                index++;
            } while (index <= numRecords);

            int startIndex = 0;
            int endIndex = 0;
            logEntries.Clear();
            // No payload at all yields success with an empty list.
            if (datalog.Count == 0)
            {
                return ReturnCodes.SUCCESS;
            }
            while (true)
            {
                // The search starts one byte past the current entry start, so the 0xFF that opens
                // an entry stays inside that entry and only the next 0xFF ends it.
                endIndex = datalog.IndexOf(0xFF, startIndex + 1);
                // IndexOf returns -1 when no further 0xFF exists. Because the search starts at
                // index 1 or later, any hit is greater than 0.
                if (endIndex > 0)
                {
                    // An entry spans from its own start up to, but not including, the next 0xFF.
                    // For example, payload FF 01 02 FF 03 gives entries at (0, 3) and (3, 2).
                    logEntries.Add(new DataLogEntry(datalog, startIndex, endIndex - startIndex));
                }
                else
                {
                    // With no further marker, the rest of the payload becomes the final entry and
                    // splitting stops.
                    logEntries.Add(new DataLogEntry(datalog, startIndex, datalog.Count - startIndex));
                    break;
                }
                // The next entry starts at the marker just found.
                startIndex = endIndex;
            }
            return ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Gets the contents of the fault log.
        /// </summary>
        /// <param name="logEntries"></param>
        /// <returns></returns>
        public int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            UInt16 index = 0;
            UInt16 numRecords = 0;
            logEntries.Clear();
            List<byte> datalog = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
                // Paging works as in the data log reader, using sub-command 0x7A with selector 0
                // and the page index.
                cmd.SubCommand = 0x7A;
                cmd.WriteUShort(0);
                cmd.WriteUShort(index);

                int rc = Comm.Execute(cmd, true);
                if (rc != ReturnCodes.SUCCESS)
                {
                    return rc;
                }
                // Page count at reply bytes 2–3, payload from byte 6 onward; reading stops once
                // the index passes the count.
                numRecords = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                for (int byteIndex = 6; byteIndex < cmd.ReceivedDataLength; byteIndex++)
                {
                    datalog.Add(cmd.ReceivedData[byteIndex]);
                }
                index++;
            } while (index <= numRecords);

            int startIndex = 0;
            logEntries.Clear();
            while (true)
            {
                // Fault records are fixed 14-byte blocks, and a trailing block shorter than 14
                // bytes is dropped. For example, 30 payload bytes give records at 0 and 14, and
                // the last 2 bytes are skipped. With an empty payload, 0 > -14 ends the loop at
                // once.
                if (startIndex > datalog.Count - 14) break;

                // If a record fails to parse, only that record is dropped.
                try
                {
                    FaultLogEntry entry = new FaultLogEntry(datalog, startIndex);
                    logEntries.Add(entry);
                }
                catch { }
                // The offset advances by 14 whether or not parsing succeeded, so later records
                // stay aligned to their block boundaries.
                startIndex += 14;
            }
            return ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Gets the gamma magnitude and phase
        /// </summary>
        /// <param name="gammaMagnitude"></param>
        /// <param name="gammaAngle"></param>
        /// <returns></returns>
        public virtual int GetReflectionCoefficient(out float gammaMagnitude, out float gammaAngle)
        {
            gammaMagnitude = 0f;
            gammaAngle = 0f;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0x83 is sent without any selector word.
            cmd.SubCommand = 0x83;
            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }
            // Magnitude and angle come back as two 32-bit floats at reply bytes 0–3 and 4–7.
            gammaMagnitude = BitConverter.ToSingle(cmd.ReceivedData, 0);
            gammaAngle = BitConverter.ToSingle(cmd.ReceivedData, 4);
            return rc;
        }

        /// <summary>
        /// Gets the device config checksum.
        /// </summary>
        /// <param name="checkSum"></param>
        /// <returns></returns>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The caller's buffer is replaced with a new 16-byte array when its length differs.
            // Because checkSum is passed by ref, the caller ends up holding the new array.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0xE3 with selector 0 returns the configuration checksum bytes.
            cmd.SubCommand = 0xE3;
            cmd.WriteUShort(0);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Copies exactly the number of bytes received into the start of the buffer.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return rc;
        }

        /// <summary>
        /// Get whether SyncTech auto data process is enabled.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            // Sub-command 0x12E covers the SyncTech settings: selector 1 is auto data enable, 2
            // the auto data address and 3 cable termination.
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(1);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // Convert.ToBoolean treats any non-zero first byte as enabled.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);

            return rc;
        }

        /// <summary>
        /// Get SyncTech automatic data address.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(2);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // The address is the 16-bit value at the start of the reply.
            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return rc;
        }

        /// <summary>
        /// Get SyncTech cable termination.
        /// </summary>
        /// <param name="on"></param>
        /// <returns></returns>
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(3);

            int rc = Comm.Execute(cmd, true);
            if (rc != ReturnCodes.SUCCESS)
            {
                return rc;
            }

            // As with the enable flag, any non-zero first byte means termination is on.
            on = Convert.ToBoolean(cmd.ReceivedData[0]);

            return rc;
        }
    }
}
