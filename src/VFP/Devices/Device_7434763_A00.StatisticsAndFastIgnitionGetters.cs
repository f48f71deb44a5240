using System;


using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;


namespace VFP.Devices
{
    #region Overrides of A00
#pragma warning disable 56016
    internal partial class Device_7434763_A00 : AEDevice,
                                        IPowerOnOff,
                                        IFrequencyReadoutSingleDualPulsing,
                                        IPowerReadoutSingleDualPulsing,
                                        IRegulationModeMultiLevelPulsing,
                                        IRegulationMode,
                                        IControlMode,
                                        ISetpoint,
                                        ISetpointDualLevelPulsing,
                                        IExternalReadbackBias,
                                        IUnitInfo,
                                        IGeneratorReadings,
                                        IFenneRo,
                                        IProcessStatus,
                                        IFaultsWarnings,
                                        IBasicViewDualPulsing,
                                        IBasicViewStandard,
                                        ISerialPort,
                                        INetwork,
                                        IWatchdog,
                                        IPowerLimitsCorrectionCoeffUserMemoryMode,
                                        IPowerLimitsCorrectionCoeff,
                                        IPowerLimits,
                                        ISetPointRampingMultiLevelPulsing,
                                        IRampingMemoryMode,
                                        IRealTimeClock,
                                        IRecipeOperation,
                                        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                        IEditRecipeDualPulsingFinalOutputFreqDuty,
                                        IEditRecipeDualPulsingFinalOutput,
                                        IEditRecipeDualPulsing,
                                        IEditRecipe,
                                        IPINReadOnly,
                                        IExtendedPINReadOnly,
                                        IArcConfiguration,
                                        IArcConfigurationCustom,
                                        IArcStatus,
                                        ICexControl,
                                        IPulsingMode,
                                        IPulsingParametersTenthsSimultaneousSend,
                                        ISyncDelayDualPulsing,
                                        ISlaveDualPulsing,
                                        IPulsingOutput,
                                        IPulsingRamp,
                                        IPulseMeasurementDelays,
                                        IPulsingCapabilities,
                                        IMeasuredPulsingParametersOutputDelaysFormat2,
                                        IMeasuredPulsingParameters,
                                        IPulseWarningErrorThreshold,
                                        IPulseWarningFaultStatus,
                                        IPowerEdgeRampingDualPulsingOffState,
                                        IFrequencyEdgeRampingDualPulsing,
                                        IFastIgnitionTuningStepBounds,
                                        IFastIgnitionTuning,
                                        IFastIgnition,
                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        IFrequencyBasicMultiLevelPulsing,
                                        IFrequencyBasic,
                                        ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        IGammaThresholdModeMultiLevelPulsing,
                                        IGammaThresholdMultiLevelPulsing,
                                        IFrequencySkip,
                                        IIgnitionMode,
                                        IFrequencyStepMultiLevelPulsing,
                                        IFrequencyStep,
                                        IFrequencyStepGain,
                                        IFrequencyTuningModeVarToFixedSolo,
                                        IFrequencyTuningMode,
                                        IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        ISweepParametersMultiLevelPulsing,
                                        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                        IConfigurableIgnitionMultiLevelPulsing,
                                        IFrequencyTuningMaxTimeMLP,
                                        IModelBasedMultiLevelPulsingSecondState,
                                        IModelBasedMultiLevelPulsing,
                                        IModelBasedMultiLevelPulsingAE,
                                        ITuningDelayEvent,
                                        IUserReadbackFilterConfig,
                                        IUserCardLowScale,
                                        IDualPulsingParamConsolidated,
                                        ISetpointChangeMaskTime,
                                        IUnlockedFaultLatchState,
                                        IIMDControl,
                                        IDeviceConfig,
                                        ISyncTech,
                                        ISmithChart,
                                        ILogging,
                                        IMonitor,
                                        IStatisticsDisplay,
                                        IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        IFastDAQThresholdTriggersDebug,
                                        IFastDAQThresholdTriggers,
                                        IFastDAQ,
                                        IPINEdit,
                                        IExtendedPINEdit,
                                        ITemporaryPINEdit,
                                        IExtendedTemporaryPINEdit,
                                        ILoopOperation,
                                        IDACSlider,
                                        IMotherboardOnboardADC,
                                        IMainBoostADC,
                                        IBuckADC,
                                        IRFControlADC,
                                        IMeasurementData,
                                        IMeasurementCorrectionFactors,
                                        IUserCardBase,
                                        IInputLatchData,
                                        IOutputLatchData,
                                        IUserCardSetpointInputUnsignedGain,
                                        IUserCardDCBiasInputUnsignedGain,
                                        IForwardPowerDAC,
                                        IReflectedPowerDAC,
                                        IDeliveredPowerDAC,
                                        IColdplateWaterThermistor,
                                        IBoostThermistor,
                                        IBuckThermistor,
                                        IRFControlThermistor,
                                        IRegisterEditorDualPulsing,
                                        IDCSectionFPGA,
                                        IMaskedFaultsNVSetState,
                                        IMaskedFaultsNV,
                                        IPerformanceMonitorStatistics,
                                        IFanOperation4,
                                        IFanSpeed4SingleCommand,
                                        IFanSmokeDetector2,
                                        ILEDPanel,
                                        IACLine3Phase,
                                        IDCVoltageCurrent,
                                        IBuckLEM,
                                        IPhaseOffsetCalibration,
                                        IOutputAmplitudeScaleFactor,
                                        IOutputPhaseCalibrationValue,
                                        IDCFaultLog,
                                        IEEPROMDigitalSignature,
                                        IEEPROM,
                                        ITuningLogDualPulsing,
                                        ITuningLog,
                                        ISweepLog,
                                        IResetStatistics,
                                        IDataLogging,
                                        IInternalLogging,
                                        ILoggingEvent,
                                        ICommunicationLogging,
                                        IConfigFile,
                                        IEasyButtonConfigFile,
                                        IEasyButton,
                                        IAutoRunDualPulsing,
                                        IAutoRun
#pragma warning restore 56016
    {

        /// <summary>
        /// Read block of channel data from Fast DAQ.
        /// The FPGA uses the same bus as the ARM.
        /// The FPGA buffer is split into page, with a page being 1 KB.
        /// </summary>
        /// <param name="channel">Channel number (0 - 7)</param>
        /// <param name="pageNum">Page number on request.</param>
        /// <param name="data">array holder for data retrieved (size 512 16 bit data pt)</param>
        /// <param name="lastPageNum">last page number if all the data is requested</param>
        /// <returns></returns>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 57;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);
            // This is the only call here that passes false as the second Execute argument; every
            // other query in this part passes true.
            int retval = Comm.Execute(cmd, false);
            // Compared against literal 0 rather than ReturnCode.SUCCESS as the other methods do,
            // so both forms must keep meaning the same code.
            if (retval != 0)
            {
                return retval;
            }
            // lastPageNum is only written on success; on a failed Execute the caller's value and
            // data array stay untouched.
            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            ushort length = 0;
            length = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // The array is sized from the length field in the reply header, not from the page size
            // in the doc comment, so a short last page yields a shorter array and a zero length
            // yields an empty one.
            data = new byte[length];
            // Payload begins at offset 8; bytes 0-7 are the reply header holding the last page
            // number at 2 and the length at 4. Example: length 1024 copies received bytes 8
            // through 1031.
            Array.Copy(cmd.ReceivedData, 8, data, 0, length);
            return retval;
        }

        /// <summary>
        /// Gets the ramping time for getting to and from state 1 and state 0
        /// </summary>
        /// <param name="state1Time">From state 0 to state 1 in ms</param>
        /// <param name="state0Time">From state 1 to state 0 in ms</param>
        /// <param name="offStateTime">Power edge ramping off state in ms</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            // Outputs are zeroed first because out parameters must be assigned on every path,
            // including the early error return.
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 58;
            // Selector byte 1 asks for a readback of the current ramp times; the reply packs three
            // little-endian 16-bit values at offsets 0, 2 and 4.
            cmd.WriteByte(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Get forward, reflected, & delivered statistics
        /// </summary>
        /// <param name="data">20 bytes received to breakout into 6 32 bit floats and alignment pad</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 60;
            // Selector 2 picks the forward, reflected and delivered statistics block; it is sent
            // as a 16-bit value, unlike the single byte used by subcommands 58 and 64.
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true);

            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }

            // The buffer only grows, never shrinks: if the caller passes a larger array, its tail
            // beyond the received length keeps stale bytes.
            if (data.Length < cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            // Copies ReceivedDataLength bytes, so a caller's buffer longer than the reply gets only
            // the received bytes.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            return retval;
        }

        /// <summary>
        /// Get non-recoverable tuning sweep time
        /// </summary>
        /// <param name="CurrentSweepTime">Current non-recoverable sweep time (in ms)</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 62;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Get initial non-recoverable tuning ramp time
        /// </summary>
        /// <param name="CurrentRampTime">Current non-recoverable ramp time (in ms)</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 63;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the ramping time for getting to and from state 1 and state 0
        /// </summary>
        /// <param name="state1Time">From state 0 to state 1 in ms</param>
        /// <param name="state0Time">From state 1 to state 0 in ms</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 64;
            // Same readback selector as subcommand 58, but this reply carries only two 16-bit
            // values, with no off-state time.
            cmd.WriteByte(1);
            int retval = Comm.Execute(cmd, true); //read back current value
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return retval;
        }

        /// <summary>
        /// Gets the measured pulsing parameters for the P Sync In
        /// </summary>
        /// <param name="frequency">P Sync In Freqeuncy</param>
        /// <param name="dutyCycle">P Sync IN Duty Cycle</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 65;
            // The first word picks the signal (0 P Sync In, 1 RF Output, 3 state delays) and the
            // second picks the data set or format within it.
            cmd.WriteUShort(0);
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true); //read back current value
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // Frequency is 32 bits at offset 0 and duty 16 bits at offset 4, so a valid reply
            // holds at least 6 bytes.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Gets the measured pulsing parameters for the RF Output
        /// </summary>
        /// <param name="frequency">RF Output Freqeuncy</param>
        /// <param name="dutyCycle">RF Output Duty Cycle</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 65;
            cmd.WriteUShort(1);
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true); //read back current value
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Gets the measured pulsing state RF Output delays
        /// </summary>
        /// <param name="state1Delay">state 1 RF Output Delay</param>
        /// <param name="state0Delay">state 0 RF Output Delay</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 65;
            cmd.WriteUShort(3);
            // Format 0 returns the two delays as 16-bit integers at offsets 0 and 2.
            cmd.WriteUShort(0);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return retval;
        }

        /// <summary>
        /// Gets the measured pulsing state RF Output delays
        /// </summary>
        /// <param name="state1Delay">state 1 RF Output Delay</param>
        /// <param name="state0Delay">state 0 RF Output Delay</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 65;
            cmd.WriteUShort(3);
            // Format 1 of the same query returns the delays as 32-bit floats at offsets 0 and 4;
            // this overload differs from the ushort one only by its out types and this selector.
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            state1Delay = BitConverter.ToSingle(cmd.ReceivedData, 0);
            state0Delay = BitConverter.ToSingle(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Get Sweep Auto Frequency Mode
        /// </summary>
        /// <param name="mode">0 for none, 1 for minimum, 2 for maximum</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 67;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Get Stats Time Window
        /// </summary>
        /// <param name="window">Window set</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 68;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Pulse Frequency Warning Threshold
        /// </summary>
        /// <param name="threshold">Pulse Frequency Warning Threshold</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 69;
            // Subcommand 69 selector 1 reads the frequency threshold and selector 2 the duty cycle
            // threshold; both replies are a single 16-bit value.
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Pulse Duty Cycle Warning Threshold
        /// </summary>
        /// <param name="threshold">Pulse Duty Cycle Warning Threshold</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Measurement Errors and Warnings
        /// </summary>
        /// <param name="freqError">Pulse Frequency Error</param>
        /// <param name="dutyError">Pulse Duty Cycle Error</param>
        /// <param name="freqWarning">Pulse Frequency Warning</param>
        /// <param name="dutyWarning">Pulse Duty Cycle Warning</param>
        /// <param name="freqFault">Pulse Frequency Fault</param>
        /// <param name="dutyFault">Pulse Duty Cycle Fault</param>
        /// <param name="hiPowerFault">Pulse High Power Fauult</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError,
                                                                  out ushort dutyError,
                                                                  out byte freqWarning,
                                                                  out byte dutyWarning,
                                                                  out byte freqFault,
                                                                  out byte dutyFault,
                                                                  out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 70;
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // Reply layout: two 16-bit error values at 0 and 2, then five single-byte flags at
            // offsets 4 through 8, so at least 9 bytes are expected.
            freqError = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault = cmd.ReceivedData[6];
            dutyFault = cmd.ReceivedData[7];
            hiPowerFault = cmd.ReceivedData[8];
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Pules Frequency and Duty Sample Count
        /// </summary>
        /// <param name="count">Pule Frequency & Duty Sample Count</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 71;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the User Card Low Scale
        /// </summary>
        /// <param name="lowScale">Low Scale</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 72;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Pulse Mask Mode
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 73;
            // Selector 0 of subcommand 73 reads the mask mode; selectors 1 through 12 read mask
            // times, chosen by the time helpers below.
            cmd.WriteUShort(0);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Requested Pulse Mask Time
        /// </summary>
        /// <param name="time">Time</param>
        /// <param name="state">State</param>
        /// <param name="mode">Mode</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 73;
            // Requested times use odd selectors: state 1 gives 1 (mode 0) or 5 (other mode), any
            // other state gives 3 or 7. Any nonzero mode is treated like mode 1.
            if (state == 0x01)
            {
                if (mode == 0)
                    cmd.WriteUShort(1);
                else
                    cmd.WriteUShort(5);
            }
            else
            {
                if (mode == 0)
                    cmd.WriteUShort(3);
                else
                    cmd.WriteUShort(7);
            }
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Actual Pulse Mask Time
        /// </summary>
        /// <param name="time">Time</param>
        /// <param name="state">State</param>
        /// <param name="mode">Mode</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 73;
            // Actual times use the even selector one above the matching requested one: 2, 6, 4 or
            // 8 for the same state and mode pairs.
            if (state == 0x01)
            {
                if (mode == 0)
                    cmd.WriteUShort(2);
                else
                    cmd.WriteUShort(6);
            }
            else
            {
                if (mode == 0)
                    cmd.WriteUShort(4);
                else
                    cmd.WriteUShort(8);
            }
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }
        
        /// <summary>
        /// Gets the Statistics Requested Pulse Mask Time for Reflected Power
        /// </summary>
        /// <param name="time">Time</param>
        /// <param name="state">State</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetRequestedStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 73;
            // Reflected power mask times use 9 and 11 for requested times, and 10 and 12 for
            // actual times; any state other than 1 maps to the second value.
            if (state == 0x01)
            {
                cmd.WriteUShort(9);
            }
            else
            {
                cmd.WriteUShort(11);
            }
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Actual Pulse Mask Time for Reflected Power
        /// </summary>
        /// <param name="time">Time</param>
        /// <param name="state">State</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetActualStatisticsReflectedPowerPulseMaskTime(ref ushort time, int state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 73;
            if (state == 0x01)
            {
                cmd.WriteUShort(10);
            }
            else
            {
                cmd.WriteUShort(12);
            }
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }


        /// <summary>
        /// Gets the Statistics Sample Rate
        /// </summary>
        /// <param name="rate">Sample Rate</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 74;
            // Subcommands 74 and 75 take a 16-bit selector; 75 uses 1 for the general sample count
            // and 2 for the pulsing count.
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Sample Count
        /// </summary>
        /// <param name="count">Sample Count</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Pulsing Sample Count
        /// </summary>
        /// <param name="count">Sample Count</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 75;
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Fast Ignition Start Delay
        /// </summary>
        /// <param name="delay">Start Delay</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            // Selector 1 is the same word the state overload below sends for a nonzero state, so
            // both give the same result for that state.
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // Subcommand 76 values are all 32-bit, unlike the 16-bit ramp and sweep times of
            // subcommands 62 and 63.
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        // State 0 reads selector 6; any other state reads selector 1, the same as the overload
        // without a state.
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            // Only 0 is singled out; negative or larger state values fall to the selector 1
            // branch.
            if (state == 0)
                cmd.WriteUShort(6);
            else
                cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;

        }

        /// <summary>
        /// Gets the Fast Ignition Max Tuning Count
        /// </summary>
        /// <param name="count">Max Tuning Count</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            count = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Fast Ignition Tuning Step Time
        /// </summary>
        /// <param name="time">Time</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(3);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        // State 0 reads selector 7; any other state reads selector 3, matching the overload
        // without a state.
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            if (state == 0)
                cmd.WriteUShort(7);
            else
                cmd.WriteUShort(3);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Fast Ignition Step Minimum
        /// </summary>
        /// <param name="minimum">Step Minimum</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(4);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Fast Ignition Step Maximum
        /// </summary>
        /// <param name="maximum">Step Maximum</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 76;
            cmd.WriteUShort(5);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Pulsing Measurement Delays
        /// </summary>
        /// <param name="minimum">Minimum</param>
        /// <param name="maximum">Maximum</param>
        /// <param name="inflection">Inflection</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 77;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // Three 16-bit values are returned in order minimum, maximum, inflection at offsets 0,
            // 2 and 4.
            minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Gets the Frequency Step Direction
        /// </summary>
        /// <param name="state">State</param>
        /// <param name="dir">Direction</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 78;
            // State 1 maps to selector 1, state 0 to selector 2, and any other value to selector
            // 0, so the order does not follow the state number.
            if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else
            {
                cmd.WriteUShort(0);
            }
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            dir = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Gamma Average Mask Mode
        /// </summary>
        /// <param name="mode">Mask Mode</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 81;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Sweep Skip Frequency Range
        /// </summary>
        /// <param name="minimum">Minimum Frequency</param>
        /// <param name="maximum">Maximum Frequency</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 83;
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // Minimum and maximum come as two 32-bit values at offsets 0 and 4 of one reply, so
            // they are read together in one call.
            minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return retval;
        }

        /// <summary>
        /// Gets the Statistics Acquisition Mode
        /// </summary>
        /// <param name="mode">Acquisition Mode</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
			AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 86;
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Pulse Boost Time
        /// </summary>
        /// <param name="time">Boost Time</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulseBoostTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 87;
            // Subcommand 87 selector 0 is the boost time and selector 1 the boost voltage, each a
            // 16-bit value.
            cmd.WriteUShort(0);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the Pulse Boost Voltage
        /// </summary>
        /// <param name="voltage">Boost Voltage</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetPulseBoostVoltage(ref ushort voltage)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 87;
            cmd.WriteUShort(1);
            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the current Model Based tuning mode state 
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="mode">current Model Based tuning mode state</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 89;
            // Two selector bytes follow: the first picks the item (0 tuning mode, 1 reference
            // angle), the second picks the state, 2 for state 0 and 0 for any other state.
            cmd.WriteByte(0);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }

        /// <summary>
        /// Gets the current Model Based reference angle
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="angle">reference angle</param>
        /// <returns>0 for success a return code other than 0 indicates an error</returns>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 89;
            // Item byte 1 picks the reference angle; the state byte that follows uses the same
            // mapping as the tuning mode query.
            cmd.WriteByte(1);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            int retval = Comm.Execute(cmd, true);
            if (retval != (int)ReturnCode.SUCCESS)
            {
                return retval;
            }
            // The angle comes back as an unsigned 32-bit value and is passed on without any
            // scaling.
            angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retval;
        }
    }

    #endregion
}
