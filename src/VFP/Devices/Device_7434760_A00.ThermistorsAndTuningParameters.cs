/*
 * Reads thermistor temperatures and expanded-frequency tuning, pulsing and FastDAQ settings from
 * the device over the AE bus, with every method here being a query. Each method builds an
 * AEBusCmdData around a command byte, adds a sub-command or a selector payload where needed, and
 * sends it through Comm.Execute. A nonzero return code is passed back unchanged. Otherwise fixed
 * byte offsets of ReceivedData are decoded into the ref or out arguments. No state is kept between
 * calls, so methods can be called in any order. The thermistor readers turn a caller index into a
 * device selector byte, and two of them choose that mapping from the first character of PIN.
 * Callers must test the return value first, because ref arguments keep whatever value the caller
 * passed when a call fails.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EasyButton;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.Recipe;

namespace VFP.Devices
{
    partial class Device_7434760_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo,
        IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort,
        INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatus, IArcStatusCumulativeOnly,
        ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IPSyncInMultiplier, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow, IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC,
        IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region TECHNICAL

        #region Thermistors

        // Sends COLDPLATE_THERMISTOR_QUERY with selector byte 0 and reads a signed 16-bit value at
        // offset 0 of the reply. coldplateTemp is written only when Execute returns 0. All other
        // thermistor readers below use this same command and differ only in the selector byte they
        // write.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            Data.WriteByte(0);
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            coldplateTemp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Same thermistor query as the coldplate reading, but with fixed selector 1. There is no
        // caller input, so nothing is validated. The result is signed, which keeps readings below
        // zero.
        public virtual int GetWaterInThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            Data.WriteByte(1);
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Same thermistor query with fixed selector 2. On a nonzero bus code, temp keeps the
        // caller's value.
        public virtual int GetWaterOutThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            Data.WriteByte(2);
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Maps boost thermistor index T in 1..6 to selector T + 6, so T = 1 sends 7 and T = 6
        // sends 12. Any other T, including 0, returns -1 before a command is sent, so nothing goes
        // out on the bus for a bad index.
        public virtual int GetBoostThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            if (T >= 1 && T <= 6)
            {
                // T is at most 6 here, so T + 6 is at most 12 and the byte cast cannot wrap.
                byte thermNum = (byte)(T + 6);
                Data.WriteByte(thermNum);
            }
            else //invalid thermistor
            {
                return -1;
            }
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Maps half-bridge index T in 1..3 to selector T + 12, giving 13, 14 and 15. Other values
        // of T return -1 without sending anything.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            if (T >= 1 && T <= 3)
            {
                byte thermNum = (byte)(T + 12);
                Data.WriteByte(thermNum);
            }
            else //invalid thermistor
            {
                return -1;
            }
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // The selector mapping depends on the first character of PIN, which is read before T is
        // checked, so PIN must hold at least one character here. When it is 'B' or 'F', six
        // thermistors are addressable. For any other first character, only indexes 1 and 2 are
        // accepted.
        public virtual int GetBuckThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            if (PIN[0] == 'B' || PIN[0] == 'F')
            {
                if (T >= 1 && T <= 6)
                {
                    // Six-thermistor layout: T + 15 gives selectors 16..21. For example, T = 3
                    // sends 18.
                    byte thermNum = (byte)(T + 15);
                    Data.WriteByte(thermNum);
                }
                else //invalid thermistor
                {
                    return -1;
                }
            }
            else
            {
                // Two-thermistor layout with fixed selectors: T = 1 sends 10 and T = 2 sends 11. T
                // = 3 through 6 returns -1 here, although the 'B'/'F' branch accepts those values.
                if (T == 1)
                {
                    Data.WriteByte(10);
                }
                else if (T == 2)
                {
                    Data.WriteByte(11);
                }
                else
                {
                    return -1;
                }
            }
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Follows the buck reader, but only a first PIN character of 'B' selects the
        // six-thermistor layout. There, T + 21 gives selectors 22..27, so T = 6 sends 27. Every
        // other unit, 'F' included, takes the two-thermistor branch, where 1 sends 12 and 2 sends
        // 13. Any other T returns -1 without bus traffic.
        public virtual int GetRFControlThermistorTemperature(byte T, ref Int16 temp)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.COLDPLATE_THERMISTOR_QUERY);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    byte thermNum = (byte)(T + 21);
                    Data.WriteByte(thermNum);
                }
                else //invalid thermistor
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    Data.WriteByte(12);
                }
                else if (T == 2)
                {
                    Data.WriteByte(13);
                }
                else
                {
                    return -1;
                }
            }
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            temp = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        #endregion Thermistors

        #region Expanded Frequency Subbus

        // Sends the EXPANDED_FREQ_CTRL sub-command with no payload and decodes the first four
        // reply bytes as an unsigned 32-bit step minimum.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FREQ_STEP_MIN_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            min = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return rc;
        }

        // Counterpart of the step minimum query: same command and decoding, but a different
        // sub-command.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FREQ_STEP_MAX_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            max = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return rc;
        }

        // Reads the step-up gain as an unsigned 16-bit value from offset 0 of a request that has
        // no payload.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.STEP_UP_GAIN_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            gain = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Step-down counterpart of the step-up gain query, decoded the same way.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.STEP_DOWN_GAIN_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            gain = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Sends no state word, unlike the overload below that adds a pulsing-state selector to the
        // same sub-command.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.GAMMA_THRESHOLD_HIGH_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Appends a 16-bit state word to the high gamma threshold query, so the value read belongs
        // to the chosen pulsing state.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            //Query
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.GAMMA_THRESHOLD_HIGH_QUERY;

            // Only 0 and 1 map to named states. Any other int is still sent, as INVALID_STATE,
            // rather than rejected locally, so the device's return code decides the outcome. The
            // thermistor readers differ here: they return -1 without sending.
            if (state == 0) //state 0
            {
                Data.WriteUShort((ushort)GammaThresholdState.STATE_ZERO);
            }
            else if (state == 1) //state 1
            {
                Data.WriteUShort((ushort)GammaThresholdState.STATE_ONE);
            }
            else //invalid state
            {
                Data.WriteUShort((ushort)GammaThresholdState.INVALID_STATE);
            }

            //Execute command
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Low-threshold form with no state word, decoded as an unsigned 16-bit value at offset 0.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.GAMMA_THRESHOLD_LOW_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Low-threshold form with a state word. It maps 0, 1 and every other value exactly as the
        // high-threshold overload does.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            //Query
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.GAMMA_THRESHOLD_LOW_QUERY;

            if (state == 0) //state 0
            {
                Data.WriteUShort((ushort)GammaThresholdState.STATE_ZERO);
            }
            else if (state == 1) //state 1
            {
                Data.WriteUShort((ushort)GammaThresholdState.STATE_ONE);
            }
            else //invalid state
            {
                Data.WriteUShort((ushort)GammaThresholdState.INVALID_STATE);
            }

            //Execute command
            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Requests the tuning count with an empty payload.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.MAX_TUNING_COUNT_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            count = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Uses the same sub-command as GetMaxTuningCount but appends a signed short 1. That
        // payload is the only difference between the two requests.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.MAX_TUNING_COUNT_QUERY;
            Data.WriteShort(1);

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            count = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Reads the ignition mode as a raw 16-bit code. It is not interpreted here.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.TUNING_PARAM_IGNITION_MODE_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Returns the CEX lock mode as a raw 16-bit code from offset 0.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.CEX_LOCK_MODE_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            LockMode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Sends SWEEP_WINDOW_QUERY but decodes only 16 bits, widened to uint, so the upper half of
        // stepSize is always zero. For example, reply bytes 0x10 0x27 yield 10000 on a
        // little-endian host.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.SWEEP_WINDOW_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            stepSize = (uint)BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Returns the CEX output mode as a raw 16-bit code.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.CEX_OUTPUT_MODE_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            OutputMode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Reads the tuning step time through SWEEP_TIME_MULT_QUERY with no state word.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.SWEEP_TIME_MULT_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Adds a state word taken from SweepTimeMultState. 0 and 1 select named states, and any
        // other value is sent as INVALID_STATE for the device to judge.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.SWEEP_TIME_MULT_QUERY;

            if (state == 0) //state 0
            {
                Data.WriteUShort((ushort)SweepTimeMultState.STATE_ZERO);
            }
            else if (state == 1) //state 1
            {
                Data.WriteUShort((ushort)SweepTimeMultState.STATE_ONE);
            }
            else //invalid state
            {
                Data.WriteUShort((ushort)SweepTimeMultState.INVALID_STATE);
            }

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Reads the delay through GAMMA_GAIN_DEL_QUERY as an unsigned 16-bit value.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.GAMMA_GAIN_DEL_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            delay = BitConverter.ToUInt16(Data.ReceivedData, 0);

            return rc;
        }

        // Reads the IMD filter frequency as a 16-bit value in device units, with no scaling
        // applied.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.IMD_FILTER_FREQUENCY_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            IMDFilterFrequency = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Returns the CEX output phase offset as an unsigned 16-bit raw value.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.CEX_OUTPUT_PHASE_OFFSET_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Decodes the coefficient as a signed Int16, so negative corrections come through intact.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.USER_POWER_CORRECTION_COEFFICIENT_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            coeff = BitConverter.ToInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Sends POWER_LIMIT_MEM_MODE_QUERY and returns the mode code unchanged.
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.POWER_LIMIT_MEM_MODE_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Reads the fixed-frequency memory mode through TUNING_PARAM_MODE_QUERY.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.TUNING_PARAM_MODE_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Shares TUNING_PARAM_MODE_RETURN_QUERY with the fixed-to-variable reader below. This
        // request carries no payload.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)  //Solo feature
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.TUNING_PARAM_MODE_RETURN_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        public virtual int GetFixedToVariableTuningMode(ref ushort mode)  //Solo feature
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.TUNING_PARAM_MODE_RETURN_QUERY;

            // A ushort 1 payload is all that separates this request from the variable-to-fixed
            // query.
            Data.WriteUShort(1);

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        //User Feedback Extended
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters must be assigned on every path, so both are zeroed first. After a
            // failed Execute the caller sees 0 in each.
            UserReadbackDAC = 0x00;
            UserFilterTimeConstant = 0x00;

            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.USER_FILTER_CONFIG_QUERY;

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            UserReadbackDAC = Data.ReceivedData[0];
            // The 32-bit time constant starts at byte 1, right after the one-byte DAC field, so
            // the reply must hold at least five bytes.
            UserFilterTimeConstant = BitConverter.ToUInt32(Data.ReceivedData, 1);

            return rc;
        }


        // Decodes one reply into a shared header and two per-state blocks. The header holds
        // enabled at 0, duty cycle at 2 and frequency at 4. The state-one block starts at 8 and
        // the state-zero block at 32. Both use the same relative layout: sync delay +0, setpoint
        // +4, regulation mode +8, auto tuning +14, fixed frequency +16 and start frequency +20. A
        // ref argument changes only when Execute returns 0.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled,
                                ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency,
                                ref UInt32 stateOneSyncDelay, ref UInt32 stateOneSetpoint,
                                ref UInt16 stateOneRegulationMode, ref UInt16 stateOneAutoFreqTuning,
                                ref UInt32 stateOneFixedFreq, ref UInt32 stateOneTuningStartFreq,
                                ref UInt32 stateZeroSyncDelay, ref UInt32 stateZeroSetpoint,
                                ref UInt16 stateZeroRegulationMode, ref UInt16 stateZeroAutoFreqTuning,
                                ref UInt32 stateZeroFixedFreq, ref UInt32 stateZeroTuningStartFreq)
        {
            //Query
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.DUAL_PULSING_CONTROLS_QUERY;
            Data.WriteUShort(1); //dual pulsing controls

            int rc = Comm.Execute(Data, true);

            if (rc != 0)
            {
                return rc;
            }

            //Parse Contents
            pulsingEnabled = BitConverter.ToUInt16(Data.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(Data.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(Data.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(Data.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(Data.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(Data.ReceivedData, 16);
            // Bytes 18..21, which lie between the regulation mode and auto tuning, are not read by
            // this method.
            stateOneAutoFreqTuning = BitConverter.ToUInt16(Data.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(Data.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(Data.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(Data.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(Data.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(Data.ReceivedData, 40);
            // The matching gap at 42..45 is skipped in the state-zero block. The final read at 52
            // means the reply needs at least 56 bytes.
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(Data.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(Data.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(Data.ReceivedData, 52);

            return rc;
        }

        // FAST_DAQ_CATEGORY_DATA takes a category word, and each FastDAQ reader reads its value at
        // offset 0: 1 for memory type, 2 for trigger source, 3 for trigger position and 4 for
        // sample rate.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_CATEGORY_DATA;
            Data.WriteUShort(1); //memory type

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            type = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Category 2, decoded as a single 16-bit source code.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_CATEGORY_DATA;
            Data.WriteUShort(2); //trigger source

           int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            source = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Sends the same category 2 request as GetFastDAQTriggerSource. It also reads a second
        // 16-bit word at offset 2 as the threshold, so one reply yields both values.
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_CATEGORY_DATA;
            Data.WriteUShort(2); //trigger source

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            source = BitConverter.ToUInt16(Data.ReceivedData, 0);
            threshold = BitConverter.ToUInt16(Data.ReceivedData, 2);

            return rc;
        }

        // Category 3, returned as a 16-bit position.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_CATEGORY_DATA;
            Data.WriteUShort((ushort)3); //trigger position

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            position = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return rc;
        }

        // Category 4. Unlike the other categories, the sample rate is decoded as 32 bits.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_CATEGORY_DATA;
            Data.WriteUShort((ushort)4); //sample rate

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            rate = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return rc;
        }

        // Passes false as the second Execute argument, as GetFastDAQData does, while the other
        // queries here pass true.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_RETRIEVE_STATUS_QUERY;

            int rc = Comm.Execute(Data, false);
            if (rc != 0)
            {
                return rc;
            }

            // Only the low five bits of the first byte are used. For example, stat = 10 (binary
            // 01010) sets armed and dataAvailable and clears the rest. Higher bits are ignored.
            byte stat = Data.ReceivedData[0];
            acquireData = ((stat & 1) == 1);
            armed = ((stat & 2) == 2);
            triggered = ((stat & 4) == 4);
            dataAvailable = ((stat & 8) == 8);
            dataOverflow = ((stat & 16) == 16);
            return rc;
        }

        // Fetches one page of captured samples for a channel. The reply carries the last page
        // number at offset 2, the payload length at 4, and the payload from offset 8. Bytes 0..1
        // and 6..7 are not read.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            //Query
            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.FAST_DAQ_RETRIEVE_DATA_QUERY;

            Data.WriteUShort(channel);
            Data.WriteUShort(pageNum);

            int rc = Comm.Execute(Data, false);
            if (rc != 0)
            {
                return rc;
            }

            //Parse Contents
            lastPageNum = BitConverter.ToUInt16(Data.ReceivedData, 2);
            ushort length = BitConverter.ToUInt16(Data.ReceivedData, 4);

            // Replaces the caller's array with a new one of exactly length bytes, and a length of
            // 0 gives an empty array. If length exceeds the bytes after offset 8, Array.Copy
            // throws ArgumentException while data already refers to the new zero-filled array.
            data = new byte[(int)length];
            Array.Copy(Data.ReceivedData, 8, data, 0, (int)length);

            return rc;

        }

        // Sends selector byte 1 with POWER_EDGE_RAMP_TIME and reads three consecutive 16-bit
        // times: state one at 0, state zero at 2 and off state at 4. The out values are zeroed
        // first, so they read 0 when Execute fails.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData Data = new AEBusCmdData((byte)ControlCmd.EXPANDED_FREQ_CTRL);
            Data.SubCommand = (byte)ExpandedFrequencySubbus.POWER_EDGE_RAMP_TIME;
            Data.WriteByte(1);

            int rc = Comm.Execute(Data, true);
            if (rc != 0)
            {
                return rc;
            }

            state1Time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(Data.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(Data.ReceivedData, 4);
           
            return rc;
        }

        #endregion Expanded Frequency Subbus

        #endregion TECHNICAL

    }
}
