using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EasyButton;
using System.Numerics;

namespace VFP.Devices
{
    /* Part number = 7434721 */
    internal partial class Device_7434721_A00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, ISetpointDurationTableMultiLevelPulsing,
        IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing, IFrequencyReadoutQuadPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended, IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly, IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog,
        ITuningLog,
        IFastDAQ,
        IResetStatistics, IEasyButton
    {
        /* ALTEVEL Bus SubCommand MUST be used */

        /// <summary>
        ///     Gets the Model Based Threshold for the specified Gamma state
        /// </summary>
        /// <param name="state">Gamma State (Primary or Secondary)</param>
        /// <param name="threshold">The Model Based Threshold</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            /* Command switch = Get Frequency Tuning Parameters Option */
            cmd.SubCommand = 89;
            /* Model Based Initial Gamma Threshold */
            cmd.WriteByte(4);

            // Only state 0 selects the secondary gamma state, which is sent as 2. Any other value,
            // including a negative one, selects primary, which is sent as 0.
            if (state == 0)
            {
                /* Secondary */
                cmd.WriteByte(2);
            }
            else
            {
                /* Primary */
                cmd.WriteByte(0);
            }

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // The value is converted with BitConverter, so it uses the host byte order, which
                // is little-endian on Windows x86 and x64. Output parameters are left unchanged
                // when the status is nonzero.
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Gamma Reference Point for the specified Gamma state
        /// </summary>
        /// <param name="state">Gamma State (Primary or Secondary)</param>
        /// <param name="point">The Gamma Reference Point</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            /* Command switch = Get Frequency Tuning Parameters Option */
            cmd.SubCommand = 89;
            /* Get Gamma Reference Point */
            cmd.WriteByte(10);

            // Only state 0 is sent as the secondary selector, 2. Every other value is sent as
            // primary, 0.
            if (state == 0)
            {
                /* Secondary */
                cmd.WriteByte(2);
            }
            else
            {
                /* Primary */
                cmd.WriteByte(0);
            }

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // The output is written only on success, so on an error the caller keeps its
                // previous value.
                point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Gamma Reference (Real) for the specified Gamma state
        /// </summary>
        /// <param name="state">Gamma State (Primary or Secondary)</param>
        /// <param name="reference">The Gamma Reference (Real)</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            /* Command switch = Get Frequency Tuning Parameters Option */
            cmd.SubCommand = 89;
            /* Gamma Reference Real */
            cmd.WriteByte(11);

            // State 0 maps to selector 2 (secondary), and every other state maps to 0 (primary).
            if (state == 0)
            {
                /* Secondary */
                cmd.WriteByte(2);
            }
            else
            {
                /* Primary */
                cmd.WriteByte(0);
            }

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // The reference is read as a signed 32-bit value, so negative real parts come back
                // as negatives.
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Gamma Reference (Imaginary) for the specified Gamma state
        /// </summary>
        /// <param name="state">Gamma State (Primary or Secondary)</param>
        /// <param name="reference">The Gamma Reference (Imaginary)</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            /* Command switch = Get Frequency Tuning Parameters Option */
            cmd.SubCommand = 89;
            /* Gamma Reference Imaginary */
            cmd.WriteByte(12);

            // State 0 maps to selector 2 (secondary), and every other state maps to 0 (primary).
            if (state == 0)
            {
                /* Secondary */
                cmd.WriteByte(2);
            }
            else
            {
                /* Primary */
                cmd.WriteByte(0);
            }

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // The reference is read as a signed 32-bit value, so negative imaginary parts come
                // back as negatives.
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Fixed Frequency ramp time, in ms
        /// </summary>
        /// <param name="state">Frequency State</param>
        /// <param name="time">The fixed frequency ramp time, in ms</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 93;

            // Only state 0 sends selector 0. Every other state value is sent as 1.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Tuning Mask Time, in ms
        /// </summary>
        /// <param name="state">Tuning Mask Time Type (Requested, Actual)</param>
        /// <param name="maskTime">The current tuning mask, in ms</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 94;

            // The requested and actual mask times share subcommand 94. Requested uses selectors 0
            // and 2, and actual uses 1 and 3. State 0 picks the first of each pair, and any other
            // state picks the second.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(2);
            }

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Tuning Mask Time, in ms
        /// </summary>
        /// <param name="state">Tuning Mask Time Type (Requested, Actual)</param>
        /// <param name="maskTime">The current tuning mask, in ms</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 94;

            // This is the actual counterpart of the requested read. State 0 sends 1 and any other
            // state sends 3, each one above the requested selector for the same state.
            if (state == 0)
            {
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the configurable ignition parameters
        /// </summary>
        /// <param name="state">Gets either the configuration (0) or what was actually used (1)</param>
        /// <param name="stepDirection">0 = Falling, 1 = Rising</param>
        /// <param name="detectionThreshold">Detection threshold in KW</param>
        /// <param name="stepSize">Step size, in Hz</param>
        /// <param name="startFrequency">Start Frequency, in MHz</param>
        /// <returns></returns>
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 111;

            // Selector 0 returns the configured parameters and 1 returns the values actually used.
            // Any nonzero state is treated as 1.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The reply is laid out as direction (2 bytes), threshold (2 bytes), step size (4
                // bytes) and start frequency from offset 8. The offsets must stay in step with the
                // device's reply layout.
                stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
                startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            }
            return status;
        }

        /// <summary>
        ///     Gets the current tuning delay mode
        /// </summary>
        /// <param name="mode">the current tuning delay mode</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // There is no request payload, because the subcommand alone selects the tuning delay
            // mode.
            cmd.SubCommand = 112;


            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the tuning delay event values
        /// </summary>
        /// <param name="state">The tuning delay event to query</param>
        /// <param name="workingState">The working state of the tuning delay</param>
        /// <param name="eventType">The event type</param>
        /// <param name="eventValue">The event value</param>
        /// <returns></returns>
        public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 116;
            // The event index is sent unchecked. A negative state is cast to ushort, so -1 goes
            // out as 65535.
            cmd.WriteUShort((ushort)state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The reply holds working state, event type and event value at offsets 0, 2 and 4.
                workingState = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                eventType = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                eventValue = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            }
            return status;
        }

        // This forwards to the customer capture mode read, so both return the same value.
        public virtual int GetInternalLoggingCaptureMode(ref uint mode)
        {
            return GetInternalDataLoggingCaptureModeCustomer(ref mode);
        }


        /// <summary>
        ///     Gets the status of customer logging
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 120;
            // Selector 0 of subcommand 120 is the capture mode. The reply is read as a 32-bit
            // value.
            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the internal data logging timebase, in 100 mS increments
        /// </summary>
        /// <param name="timeBase">time base, in 100mS increments</param>
        /// <returns></returns>
        public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 120;
            // Selector 1 returns the time base in 100 ms steps. For example, 5 means samples every
            // 500 ms.
            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                timeBase = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the data logging status
        /// </summary>
        /// <param name="enabled">Whether internap data logging is enabled</param>
        /// <param name="armed">Whether data logging is armed and waiting for the trigger</param>
        /// <param name="triggered">Whether data logging has been triggered</param>
        /// <param name="dataAvailable">Whether data logging has data for download</param>
        /// <returns>Zero if successful, non-0 for errors</returns>
        public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            /* Command Switch = Get Data Logging */
            cmd.SubCommand = 120;
            /* Data Logging Sub Command = Get Status */
            cmd.WriteUShort(10);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // Only the first reply byte is used. Bits 0 to 3 are enabled, armed, triggered and
                // data available, and the higher bits are ignored. For example, 0x0B means
                // enabled, armed and data available, but not triggered.
                byte value = cmd.ReceivedData[0];
                enabled = (value & 0x01) == 0x01;
                armed = (value & 0x02) == 0x02;
                triggered = (value & 0x04) == 0x04;
                dataAvailable = (value & 0x08) == 0x08;
            }

            return status;
        }

        /// <summary>
        ///     Gets the data log contents
        /// </summary>
        /// <param name="logEntries">data log entries</param>
        /// <returns></returns>
        public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
        {
            ushort index = 0;
            ushort totalIndices = 0;
            // The caller's list is emptied before anything is sent, so it is also empty when the
            // first request fails.
            logEntries.Clear();

            List<byte> data = new List<byte>();

            /* Collect all the data... */
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(248);
                cmd.SubCommand = 121;
                // Subcommand 121 reads the data log one page per request. The second word is the
                // page index, counting from 0.
                cmd.WriteUShort(0);
                cmd.WriteUShort(index);

                int status = Comm.Execute(cmd, true);
                // Any failed page aborts the whole read and returns that status. By then
                // logEntries has already been cleared, so the caller receives an empty list, not a
                // partial one.
                if (status != 0)
                {
                    return status;
                }

                // Bytes 2-3 of each reply hold the highest page index. Bytes 0 to 5 are a header
                // and are not copied into the log data.
                totalIndices = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // Only the payload after the 6-byte header is added. The pages are joined in the
                // order they arrive, so an entry can run across a page boundary and is only split
                // into entries after every page has been read.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    data.Add(cmd.ReceivedData[i]);
                }
                index++;
            } while (index <= totalIndices);


            /* break up the data into entries */
            int startIndex = 0;
            int finishIndex = 0;
            logEntries.Clear();
            while (data.Count > 0)
            {
                // The search starts one byte past startIndex, so the 0xFF that opens the current
                // entry is not found again. Each entry after the first therefore begins with its
                // own 0xFF byte and ends just before the next one.
                finishIndex = data.IndexOf(0xFF, startIndex + 1);
                // IndexOf returns -1 when no further 0xFF exists. Because the search starts at 1
                // or later, any match is always greater than zero, so this test only separates
                // "found" from "not found".
                if (finishIndex > 0)
                {
                    logEntries.Add(new DataLogEntry(data, startIndex, finishIndex - startIndex));
                }
                else
                {
                    // The last entry takes every byte left after the final 0xFF. A log with no
                    // 0xFF at all comes back as a single entry covering all the data.
                    logEntries.Add(new DataLogEntry(data, startIndex, (data.Count - startIndex)));
                    break;
                }

                startIndex = finishIndex;

            }
            return 0;
        }

        public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
        {
            ushort index = 0;
            ushort totalIndices = 0;
            // The list is emptied up front, so an early error return leaves it empty.
            logEntries.Clear();

            List<byte> data = new List<byte>();

            /* Collect all the data... */
            do
            {
                AEBusCmdData cmd = new AEBusCmdData(248);
                // Subcommand 122 reads the fault log page by page, with the same request and reply
                // layout as the data log read.
                cmd.SubCommand = 122;
                cmd.WriteUShort(0);
                cmd.WriteUShort(index);

                int status = Comm.Execute(cmd, true);
                if (status != 0)
                {
                    return status;
                }

                // Bytes 2-3 of the reply hold the highest page index, and the 6-byte header is
                // skipped below, the same way as the data log read.
                totalIndices = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                {
                    data.Add(cmd.ReceivedData[i]);
                }
                index++;
            } while (index <= totalIndices);

            int startIndex = 0;

            logEntries.Clear();

            // Fault records are a fixed 14 bytes each, and a trailing partial record is dropped.
            // For example, 30 bytes of data give entries at offsets 0 and 14, and the last 2 bytes
            // are ignored.
            while (startIndex <= data.Count - 14)
            {
                // When one record fails to parse, only that entry is skipped. The offset still
                // moves on by 14, so the following records stay aligned.
                try
                {
                    FaultLogEntry entry = new FaultLogEntry(data, startIndex);
                    logEntries.Add(entry);
                }
                catch
                {
                    // probably array indices out of bounds... just don't make a log entry
                }

                startIndex += 14;
            }

            return 0;
        }

        /// <summary>
        ///     Gets the pulsing ramp time
        /// </summary>
        /// <param name="time">pulsing ramp time, in mS</param>
        /// <returns></returns>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // There is no request payload. The reply's first two bytes are the ramp time in ms.
            cmd.SubCommand = 126;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Input Setpoint & Duration for the specified state in watts & uSeconds
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="setpoint">The pulsing desired setpoint in watts</param>
        /// <param name="duration">The pulsing duration in usecs</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStateSetpointDuration(ushort state, ref uint setpoint, ref uint duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 150;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The setpoint (W) and duration (µs) are two 32-bit values at offsets 0 and 4.
                setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                duration = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Forward Power for the specified state
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="power">The pulsing forward power</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStateForwardPower(ushort state, ref uint power)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 151;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                power = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Reflected Power for the specified state
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="power">The pulsing reflected power</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStateReflectedPower(ushort state, ref uint power)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 152;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                power = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Power Dissipated for the specified state
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="power">The pulsing power dissipated</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStatePowerDissipation(ushort state, ref ushort power)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 155;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // Dissipated power is a 16-bit value, unlike the 32-bit forward, reflected and
                // delivered power reads.
                power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Delivered Power for the specified state
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="power">The pulsing delivered power</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStateDeliveredPower(ushort state, ref uint power)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // Delivered power uses subcommand 153, while dissipation uses 155. The subcommand
            // numbers do not follow the order of the methods.
            cmd.SubCommand = 153;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                power = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the Pulsing Impedence for the specified state
        /// </summary>
        /// <param name="state">Pulsing State</param>
        /// <param name="real">The pulsing impedence (real)</param>
        /// <param name="reactive">The pulsing impedence (reactive)</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetStateImpedence(ushort state, ref int real, ref int reactive)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 154;
            cmd.WriteUShort(state);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // Real and reactive impedance are signed 32-bit values at offsets 0 and 4, so a
                // capacitive reactance can be negative.
                real = BitConverter.ToInt32(cmd.ReceivedData, 0);
                reactive = BitConverter.ToInt32(cmd.ReceivedData, 4);
            }
            return status;
        }

        /// <summary>
        ///     Gets the RF Bias DAC Manual Mode
        /// </summary>
        /// <param name="mode">RF Bias DAC Manual Mode (enabled/disabled)</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // This takes no argument. The reply's first two bytes are the manual mode flag.
            cmd.SubCommand = 300;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }

        /// <summary>
        ///     Gets the RF Bias DAC Offset
        /// </summary>
        /// <param name="offset">RF Bias DAC Offset</param>
        /// <returns>Zero if successful, non - 0 for errors</returns>
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 301;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return status;
        }


    }
}
