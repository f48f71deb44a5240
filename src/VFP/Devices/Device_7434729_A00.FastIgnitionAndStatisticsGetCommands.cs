/*
 * Reads settings, counters and measurements from the device by sending it commands and decoding
 * the reply bytes. Each method builds an AEBusCmdData with command byte 248 and a sub-command
 * number, and often appends a ushort or byte selector that picks one value within that
 * sub-command. It then runs the command through Comm.Execute and unpacks fields from ReceivedData
 * at fixed offsets with BitConverter. Every method returns Execute's error code, where zero means
 * success, and decodes the reply only when that code is zero. Methods with out parameters zero
 * them first, so callers see 0 after a failure, while ref parameters keep whatever the caller
 * passed in.
 */
using AECommLibrary;
using System;
using System.IO.Ports;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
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
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    /// <summary>
    /// Class that represents Dual Pulsing Device
    /// </summary>
    internal partial class Device_7434729_A00 : AEDevice,
                                   IPowerOnOff,
                                   IControlMode,
                                   IRegulationModeMultiLevelPulsing,
                                   IRegulationMode,
                                   ISetpointDualLevelPulsing,
                                   ISetpoint,
                                   IPowerReadoutSingleDualPulsing,
                                   IFrequencyReadoutSingleDualPulsing,
                                   IExternalReadbackBias,
                                   IUnitInfo,
                                   IFenneRo,
                                   IProcessStatus,
                                   IGeneratorReadings,
                                   IFaultsWarnings,
                                   IBasicViewDualPulsing,
                                   IBasicViewStandard,
                                   IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                   IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                   IFrequencyBasicMultiLevelPulsing,
                                   IFrequencyBasic,
                                   ITuningParametersDualLevelPulsing,
                                   IGammaThresholdModeMultiLevelPulsing,
                                   IGammaThresholdMultiLevelPulsing,
                                   IIgnitionMode,
                                   IFrequencyStepMultiLevelPulsing,
                                   IFrequencyStep,
                                   IFrequencyStepGain,
                                   ISweepAutoFrequency,
                                   IFrequencySkip,
                                   IFrequencyTuningMode,
                                   IFrequencyTuningMaskTimeMultiLevelPulsing,
                                   IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                   IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                   IConfigurableIgnitionMultiLevelPulsing,
                                   ITuningDelayEvent,
                                   IFastIgnitionTuningStepBounds,
                                   IFastIgnitionTuning,
                                   IFastIgnition,
                                   IModelBasedMultiLevelPulsing,
                                   IModelBasedMultiLevelPulsingAE,
                                   IPulsingMode,
                                   IPulsingParametersSimultaneousSend,
                                   IPulsingParameters,
                                   ISyncDelayDualPulsing,
                                   ISlaveDualPulsing,
                                   IPulsingOutput,
                                   IPulseMeasurementDelays,
                                   ISweepParametersMultiLevelPulsing,
                                   IPulsingRamp,
                                   IPulsingCapabilities,
                                   IPulseWarningFaultStatus,
                                   IMeasuredPulsingParameters,
                                   IPulseWarningErrorThreshold,
                                   IPowerEdgeRampingDualPulsing,
                                   IFrequencyEdgeRampingDualPulsing,
                                   IPowerLimitsCorrectionCoeff,
                                   IPowerLimits,
                                   ISetPointRampingMultiLevelPulsing,
                                   IRampingMemoryMode,
                                   IArcConfigurationReflectedPowerThreshold,
                                   IArcConfiguration,
                                   IArcStatus,
                                   ISerialPort,
                                   INetwork,
                                   IRecipe,
                                   IEditRecipeDualPulsingFinalOutput,
                                   IEditRecipeDualPulsing,
                                   IEditRecipe,
                                   IUserReadbackFilterConfig,
                                   IUserCardLowScale,
                                   IUserCardConfiguration,
                                   ICexControl,
                                   IRealTimeClock,
                                   IReflectedPowerTimer,
                                   IAutoStabilityExtended,
                                   IAutoStability,
                                   IDualPulsingParamConsolidated,
                                   IWatchdog,
                                   IIMDControl,
                                   IPINReadOnly,
                                   IPINEdit,


                                   IPerformanceMonitorStatistics,
                                   IFanOperation4,
                                   IFanSpeed4SingleCommand,
                                   IFanSmokeDetector2,
                                   ILEDPanel,
                                   IACLine3Phase,
                                   IDCVoltageOffsetCalibration,
                                   IDCCurrentOffsetCalibration,
                                   IPhaseOffsetCalibration,
                                   IOutputAmplitudeScaleFactor,
                                   IOutputPhaseCalibrationValue,
                                   ILoopOperationRFBiasDrive,
                                   IDACSlider,
                                   IMotherboardOnboardADC,
                                   IUserCardADC,
                                   IDCSectionADC2,
                                   IDCSectionADC1,
                                   IRFCBoardADCControl,
                                   IMeasurementData,
                                   IMeasurementCorrectionFactors,
                                   IMaskedFaultsNVSetState,
                                   IMaskedFaultsNV,
                                   IRegisterEditorDualPulsing,
                                   IDCSectionFPGA,
                                   IControlLoopGain,
                                   IThermistorDCRFColdplateHeatedAmbient,
                                   IAirFlowCFM,
                                   IThermistorDeltaTemperature,
                                   IThermistorResistanceCorrection,
                                   IUserCardBase,
                                   IOutputLatchData,
                                   IInputLatchData,
                                   IUserCardSetpointInput,
                                   IUserCardDCBiasInput,
                                   IForwardPowerDAC,
                                   IReflectedPowerDAC,
                                   IDeliveredPowerDAC,
                                   IEEPROMDigitalSignature,
                                   IEEPROM,
                                   ILogging,
                                   ISmithChart,
                                   ICustomerInternalDataLogging,
                                   IStatisticsDisplay,
                                   IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                   IMonitor,
                                   IDataLogging,
                                   IInternalLoggingWithStatus,
                                   IInternalLogging,
                                   ILoggingEvent,
                                   ICommunicationLogging,
                                   ISweepLogWithPSync,
                                   ISweepLog,
                                   ITuningLog,
                                   IFastDAQ,
                                   IResetStatistics,
                                   IAutoRun,
                                   IEasyButton
    {
        #region Configuration.UserCard

        /// <summary>
        /// Gets the variable to fixed tuning mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            // Command byte 248 is the one every getter here uses; the sub-command set next decides
            // which group of values the device answers with.
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)52;
            // Selector 0 on sub-command 52 asks for the variable-to-fixed mode;
            // GetFixedToVariableTuningMode sends selector 1 on the same sub-command for the
            // opposite direction.
            BusCmd.WriteUShort((int)0);

            // The error code from Execute is passed straight back to the caller; any nonzero value
            // skips decoding.
            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // The first two bytes of the reply are read as a ushort in the host's byte order,
                // which is the layout BitConverter assumes for every field in this class.
                mode = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }

        /// <summary>
        /// Gets the fixed to variable tuning mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)52;
            // Selector 1 is the only difference from GetVariableToFixedTuningMode; the reply is
            // decoded the same way.
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // On failure mode keeps the value the caller passed by ref, because nothing is
                // assigned on that path.
                mode = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }

        /// <summary>
        /// Get UserCard Readback filter config
        /// </summary>
        /// <param name="UserReadbackDAC"></param>
        /// <param name="UserFilterTimeConstant"></param>
        /// <returns></returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Both outputs are zeroed before the call because C# requires out parameters to be
            // assigned on the error path too, so a failed read reports 0 and 0.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);

            // Sub-command 53 is sent with no selector bytes after it.
            BusCmd.SubCommand = (byte)53;

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // The reply packs a one-byte DAC field first, so the time constant that follows
                // starts at an odd offset.
                UserReadbackDAC = BusCmd.ReceivedData[0];
                // Reads bytes 1 through 4 as a uint; for example, reply bytes 07 10 27 00 00 give
                // a DAC of 7 and, on a little-endian host, a time constant of 10000.
                UserFilterTimeConstant = BitConverter.ToUInt32(BusCmd.ReceivedData, 1);
            }
            else
                return error;

            return error;
        }
        #endregion

        #region Recipe.Read/Write
        // Fetches the whole dual-pulsing block in one request and splits it into fifteen fields by
        // fixed offsets; ref outputs are left unchanged when the call fails.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
                                   ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode,
                                   ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
                                   ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode,
                                   ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)54;
            // Selector 1 is written as a ushort after sub-command 54.
            busCmd.WriteUShort(1);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                // The first eight bytes hold enable (0–1), duty cycle (2–3) and pulsing frequency
                // (4–7).
                pulsingEnabled = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                pulsingFrequency = BitConverter.ToUInt32(busCmd.ReceivedData, 4);
                stateOneSyncDelay = BitConverter.ToUInt32(busCmd.ReceivedData, 8);
                stateOneSetpoint = BitConverter.ToUInt32(busCmd.ReceivedData, 12);
                // Bytes 8 through 17 hold the state-one sync delay, setpoint and regulation mode;
                // reading resumes at offset 22, so bytes 18 through 21 are not decoded.
                stateOneRegulationMode = BitConverter.ToUInt16(busCmd.ReceivedData, 16);
                stateOneAutoFreqTuning = BitConverter.ToUInt16(busCmd.ReceivedData, 22);
                stateOneFixedFreq = BitConverter.ToUInt32(busCmd.ReceivedData, 24);
                stateOneTuningStartFreq = BitConverter.ToUInt32(busCmd.ReceivedData, 28);
                // The state-zero fields repeat the state-one layout 24 bytes later: sync delay at
                // 32 versus 8, setpoint 36 versus 12, regulation mode 40 versus 16.
                stateZeroSyncDelay = BitConverter.ToUInt32(busCmd.ReceivedData, 32);
                stateZeroSetpoint = BitConverter.ToUInt32(busCmd.ReceivedData, 36);
                stateZeroRegulationMode = BitConverter.ToUInt16(busCmd.ReceivedData, 40);
                // As with state one, reading skips ahead past bytes 42 through 45 to the
                // auto-tuning flag at 46, then the fixed frequency at 48 and the tuning start
                // frequency at 52, so the reply must be at least 56 bytes.
                stateZeroAutoFreqTuning = BitConverter.ToUInt16(busCmd.ReceivedData, 46);
                stateZeroFixedFreq = BitConverter.ToUInt32(busCmd.ReceivedData, 48);
                stateZeroTuningStartFreq = BitConverter.ToUInt32(busCmd.ReceivedData, 52);
            }
            else
                return error;

            return error;
        }
        #endregion

        #region FastDAQ
        /// <summary>
        /// Gets the fast DAQ memory type
        /// </summary>
        /// <param name="type">the memory type</param>
        /// <returns>Error code</returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            // Sub-command 55 carries the fast DAQ settings; selector 1 picks the memory type, 2
            // the trigger source, 3 the trigger position and 4 the sample rate.
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)55;
            busCmd.WriteUShort(1);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                // Unlike the out-parameter methods, this one has no early return and does not
                // clear type, so the caller's value survives a failed call.
                type = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return error;
        }

        /// <summary>
        /// Gets the fast DAQ trigger source
        /// </summary>
        /// <param name="source">the source</param>
        /// <returns>Error code</returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)55;
            // Selector 2 returns a ushort trigger source from the first two bytes of the reply.
            busCmd.WriteUShort(2);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                source = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return error;
        }

        /// <summary>
        /// Gets the fast DAQ trigger position
        /// </summary>
        /// <param name="position">the position</param>
        /// <returns>Error code</returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)55;
            // Selector 3 returns a ushort trigger position.
            busCmd.WriteUShort(3);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                position = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return error;
        }

        /// <summary>
        /// Gets the fast DAQ sample rate
        /// </summary>
        /// <param name="rate">the rate</param>
        /// <returns>Error code</returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)55;
            // Selector 4 is the only sub-command 55 request whose reply is read as a four-byte
            // uint.
            busCmd.WriteUShort(4);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                rate = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return error;
        }

        /// <summary>
        /// Gets the fast DAQ status
        /// </summary>
        /// <param name="acquireData">acquire data</param>
        /// <param name="armed">armed</param>
        /// <param name="triggered">triggered</param>
        /// <param name="dataAvailable">data availalbe</param>
        /// <param name="dataOverflow">data overflow</param>
        /// <returns>error code</returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            // The status and data requests on sub-commands 56 and 57 pass false as Execute's
            // second argument, where every other method in this class passes true.
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)56;

            int error = Comm.Execute(busCmd, false);

            if (error == 0)
            {
                // All five flags come from one status byte; only the low five bits are examined
                // and the upper three are ignored.
                byte statusByte = busCmd.ReceivedData[0];
                // Each flag is tested by masking its bit; for example, a status byte of 0x0A sets
                // armed (0x02) and dataAvailable (0x08) and leaves the other three false.
                acquireData = ((statusByte & 0x01) == 0x01);
                armed = ((statusByte & 0x02) == 0x02);
                triggered = ((statusByte & 0x04) == 0x04);
                dataAvailable = ((statusByte & 0x08) == 0x08);
                dataOverflow = ((statusByte & 0x10) == 0x10);
            }

            return error;
        }

        /// <summary>
        /// Gets the fast DAQ data
        /// </summary>
        /// <param name="channel">the channel</param>
        /// <param name="pageNum">the page number</param>
        /// <param name="data">the data</param>
        /// <param name="lastPageNum">the last page number</param>
        /// <returns>error code</returns>
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            // Reads one page of captured samples for one channel; callers can page through a
            // capture using lastPageNum from the reply.
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)57;
            // Channel is written before the page number, each as a ushort.
            busCmd.WriteUShort(channel);
            busCmd.WriteUShort(pageNum);

            int error = Comm.Execute(busCmd, false);

            if (error == 0)
            {
                // The reply header has lastPageNum at bytes 2–3 and the byte count at 4–5; bytes
                // 0–1 and 6–7 are not decoded, and the payload starts at byte 8.
                lastPageNum = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
                ushort count = BitConverter.ToUInt16(busCmd.ReceivedData, 4);
                // The caller's array is always replaced with a new one sized to the reported
                // count, so a count of 0 yields an empty array.
                data = new byte[count];
                // Copies count bytes starting after the 8-byte header; for example, a count of 512
                // copies reply bytes 8 through 519.
                Array.Copy(busCmd.ReceivedData, 8, data, 0, count);
            }

            return error;
        }
        #endregion

        #region Ramping

        // Edge-ramp times for both pulse states come from one reply; both outputs are zeroed first
        // so a failure reports 0 and 0.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)58;
            // This request sends its selector as a single byte, not the ushort used by most other
            // sub-commands.
            BusCmd.WriteByte((byte)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                 // State one's time is in bytes 0–1 and state zero's in bytes 2–3.
                 state1Time = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);;
                 state0Time = BitConverter.ToUInt16(BusCmd.ReceivedData, 2); ;
            }
            else
                return error;

            return error;
        }

        #endregion 

        #region Statistics
        // The caller passes in a buffer that may be reused; it must be non-null because its Length
        // is read before anything else happens to it.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)60;
            // Selector 2 is sent as one byte after sub-command 60.
            busCmd.WriteByte((byte)2);

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                // The buffer is replaced whenever its length differs from the reply, so it always
                // matches ReceivedDataLength.
                if (data.Length != busCmd.ReceivedDataLength)
                    data = new byte[busCmd.ReceivedDataLength];
                // Copies ReceivedDataLength bytes.
                // For example, a 10-byte buffer with a 6-byte reply becomes a 6-byte buffer.
                Array.Copy(busCmd.ReceivedData, data, busCmd.ReceivedDataLength);
            }

            return error;
        }
        #endregion

        #region FastIgnition

        // Sub-command 62 takes no selector and replies with a ushort sweep time.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)62;

            int error = Comm.Execute(BusCmd, true);

            // An early return replaces the if/else used elsewhere, so CurrentSweepTime is assigned
            // only after a successful Execute.
            if (error != 0)
            {
                return error;
            }

            CurrentSweepTime = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
                        
            return error;
        }

        // Sub-command 63 takes no selector and replies with a ushort ramp time, following the same
        // early-return pattern as GetFastIgnitionSweepTime.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)63;

            int error = Comm.Execute(BusCmd, true);

            if (error != 0)
            {
                return error;
            }

            // Only the first two reply bytes are used.
            CurrentRampTime = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);

            return error;
        }
        #endregion

        #region 1.16.0_Ramping

        // Mirrors GetPowerEdgeRampTime with sub-command 64 instead of 58: a one-byte selector of
        // 1, and state-one then state-zero times as consecutive ushorts.
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)64;
            BusCmd.WriteByte((byte)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // State one's time is in bytes 0–1 and state zero's in bytes 2–3.
                state1Time = BitConverter.ToUInt16(BusCmd.ReceivedData, 0); ;
                state0Time = BitConverter.ToUInt16(BusCmd.ReceivedData, 2); ;
            }
            else
                return error;

            return error;
        }
        #endregion

       

        #region 1.16.0_MeasuredPulsingParameters

        // Sub-command 65 returns a measured pulse frequency and duty cycle; selector 0 picks the
        // PSync input and GetMeasuredPulsingParametersRFOutput uses selector 1 for the RF output.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)65;
            BusCmd.WriteUShort((int)0);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // The reply is six bytes: a uint frequency at 0–3 followed by a ushort duty cycle
                // at 4–5.
                frequency = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(BusCmd.ReceivedData, 4);
            }
            else
                return error;

            return error;
        }

        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)65;
            // Selector 1 is the only difference from the PSync-input request; the reply layout is
            // the same.
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                frequency = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(BusCmd.ReceivedData, 4);
            }
            else
                return error;

            return error;
        }

        #endregion 

        #region 1.16.0_ArcManagement

        // Sub-command 66 serves the reflected-power settings and counters through selectors 2 to
        // 7: fault threshold 2, fault timeout 3, warning timeout 4, warning threshold 5, warning
        // count 6 and fault count 7.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)2);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                // Thresholds come back as two-byte ushorts.
                FaultThreshold = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Timeouts and counts come back as four-byte uints, unlike the ushort thresholds.
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)3);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                // The reply's first four bytes form the fault timeout.
                FaultTimeout = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 4 reads the warning timeout as a uint.
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)4);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                WarningTimeout = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 5 reads the warning threshold as a ushort.
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)5);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                WarningThreshold = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 6 reads the warning count as a uint.
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)6);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                WarningCount = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 7 reads the fault count as a uint.
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)66;
            BusCmd.WriteUShort((int)7);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {

                FaultCount = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        #endregion

        #region 1.16.4_Feature

        // Sub-command 67 takes no selector; mode stays as the caller passed it if the call fails.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)248);
            busCmd.SubCommand = (byte)67;

            int error = Comm.Execute(busCmd, true);

            if (error == 0)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return error;
        }

        #endregion

        #region Pulsing warnings
        // Sub-command 69 holds the pulse warning thresholds; selector 1 gives the frequency
        // threshold and selector 2 the duty-cycle threshold.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)69;
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                threshold = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Same request as the frequency threshold but with selector 2.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)69;
            BusCmd.WriteUShort((int)2);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                threshold = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }
        #endregion

        #region Pulsing Errors and Warnings
        // One request returns seven fields, all zeroed first so a failure reports zeros across the
        // board.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError,
                                                        out byte freqWarning, out byte dutyWarning,
                                                        out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)70;
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // The reply is nine bytes: two ushort errors at 0–1 and 2–3, then five single-byte
                // flags at offsets 4 through 8 in parameter order.
                freqError = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
                dutyError = BitConverter.ToUInt16(BusCmd.ReceivedData, 2);
                freqWarning = BusCmd.ReceivedData[4];
                dutyWarning = BusCmd.ReceivedData[5];
                freqFault = BusCmd.ReceivedData[6];
                dutyFault = BusCmd.ReceivedData[7];
                hiPowerFault = BusCmd.ReceivedData[8];
            }

            return error;
        }
        #endregion

        #region Statistics0077
        // Sub-command 71 is sent without a selector and replies with a ushort count.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)71;
            int error = Comm.Execute(BusCmd, true);
            if (error == 0)
            {
                count = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }
        #endregion

        #region MultiLevelPulsing0161

        // Sub-command 72 takes no selector; lowScale is zeroed so a failed read reports 0.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)72;

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                lowScale = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }

        // Sub-command 73 covers the pulse mask settings; selector 0 reads the mask mode, and the
        // two mask-time methods below use selectors 1 to 8.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)73;
            BusCmd.WriteUShort((int)0);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                mode = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }

        // Picks the selector from state and mode: state 1 uses 1 for mode 0 and 5 otherwise, and
        // any other state uses 3 for mode 0 and 7 otherwise. For example, state 0 with mode 2
        // sends 7.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);

            BusCmd.SubCommand = (byte)73;
            // Only state 1 takes this branch; every other state value is treated as state zero.
            if (state == 1)
            {
                // Only mode 0 sends the lower selector; any nonzero mode sends the higher one.
                if (mode == 0)
                    BusCmd.WriteUShort((int)1);
                else
                    BusCmd.WriteUShort((int)5);
            }
            else
            {
                if (mode == 0)
                    BusCmd.WriteUShort((int)3);
                else
                    BusCmd.WriteUShort((int)7);
            }


            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                time = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }

        // Uses the even selector just above each requested-time selector: state 1 gives 2 or 6,
        // and other states give 4 or 8, again choosing by whether mode is 0.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)73;
            if (state == 1)
            {
                if (mode == 0)
                    BusCmd.WriteUShort((int)2);
                else
                    BusCmd.WriteUShort((int)6);
            }
            else
            {
                if (mode == 0)
                    BusCmd.WriteUShort((int)4);
                else
                    BusCmd.WriteUShort((int)8);
            }

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // The actual time is read the same way as the requested time, as a ushort from the
                // first two bytes.
                time = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }
            else
                return error;

            return error;
        }
        #endregion

        #region Multi Level Pulsing New Stats
        // Sub-command 74 with selector 1 returns the statistics sample rate as a ushort.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)74;
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                rate = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Sub-command 75 holds sample counts: selector 1 for the general count and selector 2 for
        // the pulsing count.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)75;
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                count = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }


        // Differs from GetStatisticsSampleCount only in selector 2.
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)75;
            BusCmd.WriteUShort((int)2);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                count = BitConverter.ToUInt16(BusCmd.ReceivedData, 0);
            }

            return error;
        }
        #endregion

        #region Multi Level Pulsing New Technical

        // Sub-command 76 groups the fast-ignition tuning values under selectors 1 to 5: start
        // delay, max tuning count, step time, step minimum and step maximum, each returned as a
        // uint.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)76;
            BusCmd.WriteUShort((int)1);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                delay = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 2 reads the maximum tuning count.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)76;
            BusCmd.WriteUShort((int)2);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                count = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 3 reads the tuning step time.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)76;
            BusCmd.WriteUShort((int)3);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                time = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 4 reads the lower step bound.
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)76;
            BusCmd.WriteUShort((int)4);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                minimum = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        // Selector 5 reads the upper step bound; together with selector 4 this gives the step
        // range.
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData BusCmd = new AEBusCmdData((byte)248);
            BusCmd.SubCommand = (byte)76;
            BusCmd.WriteUShort((int)5);

            int error = Comm.Execute(BusCmd, true);

            if (error == 0)
            {
                // Like the others in this group, maximum keeps the caller's value when Execute
                // fails.
                maximum = BitConverter.ToUInt32(BusCmd.ReceivedData, 0);
            }

            return error;
        }

        #endregion
    }
}
