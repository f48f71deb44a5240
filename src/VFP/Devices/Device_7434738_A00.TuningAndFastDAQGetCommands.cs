/*
 * Reads tuning, frequency-control, thermistor, statistics and fast data-acquisition settings from
 * the device over the AE bus command channel. Every method follows the same path: build a fresh
 * AEBusCmdData for the SUBSYSTEM_INFO or ADVANCED_SETTINGS command, set a sub-command, optionally
 * write a small request payload, run it through Comm.Execute, and decode fields from ReceivedData
 * at fixed byte offsets. A nonzero result from Execute is returned unchanged before any decoding,
 * so ref outputs keep the caller's values and out outputs keep the defaults set at entry. The
 * methods share no state beyond Comm and PIN, and they can be called in any order.
 */
namespace VFP.Devices
{
    #region Using Directives
    using AECommLibrary;
    using System;
    using System.Windows.Forms;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.CurrentRegulationMode;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SpecialAlgorithms;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.TuningLog;
    using VFP.Forms.AutoRun;
    #endregion
    internal partial class Device_7434738_A00: AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, 
                                        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, 
                                        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedance, 
                                        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, 
                                        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, 
                                        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, 
                                        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, 
                                        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region IBoostThermistor Implementation
        // Maps a logical boost thermistor number T to the subsystem index the device expects,
        // queries it, and decodes the reply as a signed 16-bit temperature. On a device whose PIN
        // starts with 'B', T must be 1..6. On any other device only T 1 or 2 are accepted, and
        // they map to the BoostThermistorIndex values. An unsupported T returns -1 without
        // touching the bus and leaves temp unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.SUBSYSTEM_INFO);

            // The first PIN character picks the index scheme: 'B' units use a flat numbered range,
            // and the others use named enum entries.
            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // T 1..6 becomes index 7..12. For example, T=3 sends index 9. The half-bridge
                    // (13..15), buck (16..21) and RF-control (22..27) readers use the next ranges,
                    // so the four groups do not overlap.
                    byte index = (byte)(T + 6);
                    acmdData.WriteByte(index);
                }
                else
                {
                    // Out-of-range T is rejected locally with -1, which a caller cannot tell apart
                    // from a device error code of -1 returned by Execute.
                    return -1;
                }
            }
            else
            {
                // For non-'B' PINs the index comes from the enum, so this method does not fix its
                // numeric value.
                if (T == 1)
                {
                    acmdData.WriteByte((byte)BoostThermistorIndex.Boost1);
                }
                else if (T == 2)
                {
                    acmdData.WriteByte((byte)BoostThermistorIndex.Boost2);
                }
                else
                {
                    return -1;
                }
            }

            // Sends the request and waits for the reply. Any nonzero code is passed straight back,
            // and temp is then not assigned.
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // Decodes bytes 0-1 of the reply with BitConverter, which uses the host byte order.
            // Every other decode in this file does the same, and the result is signed so
            // temperatures below zero survive.
            temp = BitConverter.ToInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IBoostHalfBridgeThermistor Implementation
        // Same flow as the boost thermistor reader, but 'B' units accept only T 1..3, and other
        // units accept only T=1, which maps to the single half-bridge enum entry.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.SUBSYSTEM_INFO);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 3))
                {
                    // T 1..3 becomes index 13..15. For example, T=2 sends 14, just past the boost
                    // range that ends at 12.
                    byte index = (byte)(T + 12);
                    acmdData.WriteByte(index);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Non-'B' units have a single half-bridge sensor, so any T other than 1 falls to
                // the -1 branch.
                if (T == 1)
                {
                    acmdData.WriteByte((byte)BoostHalfBridgeThermistorIndex._BoostHalfBridge);
                }
                else
                {
                    return -1;
                }
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            temp = BitConverter.ToInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IBuckThermistor Implementation
        // Reads a buck thermistor using the same selection rules as the boost reader: 1..6 on 'B'
        // units, and 1 or 2 via BuckThermistorIndex on others. It returns -1 locally for anything
        // else.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.SUBSYSTEM_INFO);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // T 1..6 becomes index 16..21. For example, T=1 sends 16, directly after the
                    // half-bridge range.
                    byte index = (byte)(T + 15);
                    acmdData.WriteByte(index);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    acmdData.WriteByte((byte)BuckThermistorIndex.Buck1);
                }
                else if (T == 2)
                {
                    acmdData.WriteByte((byte)BuckThermistorIndex.Buck2);
                }
                else
                {
                    return -1;
                }
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            temp = BitConverter.ToInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IRFControlThermistor Implementation
        // Reads an RF-control thermistor. 'B' units take T 1..6 and others take T 1 or 2 via
        // RFControlThermistorIndex; an unsupported T returns -1 with no bus traffic.
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.SUBSYSTEM_INFO);

            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // T 1..6 becomes index 22..27. For example, T=6 sends 27, the highest index
                    // used by the four thermistor readers.
                    byte index = (byte)(T + 21);
                    acmdData.WriteByte(index);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    acmdData.WriteByte((byte)RFControlThermistorIndex.RFControl1);
                }
                else if (T == 2)
                {
                    acmdData.WriteByte((byte)RFControlThermistorIndex.RFControl2);
                }
                else
                {
                    return -1;
                }
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            temp = BitConverter.ToInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFrequencyStepMinimum Members
        // Queries the FREQUENCY_STEP_MINIMUM advanced setting with no request payload and decodes
        // a 32-bit unsigned value from reply bytes 0-3. The maximum reader below differs only in
        // its sub-command.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FREQUENCY_STEP_MINIMUM;

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // Only the first four reply bytes are read, and any further bytes are ignored.
            min = BitConverter.ToUInt32(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFrequencyStepMaximum Members
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FREQUENCY_STEP_MAXIMUM;

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            max = BitConverter.ToUInt32(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IStepUpGain Members
        // The step-up and step-down gain readers each send only their sub-command and decode an
        // unsigned 16-bit value from bytes 0-1.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.STEP_UP_GAIN;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            gain = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IStepDownGain Members
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.STEP_DOWN_GAIN;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            gain = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IGammaThresholdHigh Members
        // Reads GAMMA_THRESHOLD_HIGH with no payload, letting the device pick its default context.
        // The overload below sends a state selector first.
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.GAMMA_THRESHOLD_HIGH;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            threshold = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }

        // Adds a two-byte selector to the same request: state 0 sends 2, state 1 sends 1, and any
        // other value, negatives included, sends 3. Only one 16-bit threshold is decoded from the
        // reply in every case.
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.GAMMA_THRESHOLD_HIGH;

            // The mapping from state to selector is inverted, so 0 goes out as 2 and 1 goes out as
            // 1. Keep it in step with the low-threshold and tuning-step-time overloads, which use
            // the same table.
            if (state == 0) //State 1
            {
                acmdData.WriteUShort(2);
            }
            else if (state == 1)// State 0
            {
                acmdData.WriteUShort(1);
            }
            else //Both
            { 
                // Any state outside 0 and 1 reaches this branch, so an unexpected value silently
                // becomes the 3 request instead of failing.
                acmdData.WriteUShort(3);
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            threshold = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IGammaThresholdLow Members
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.GAMMA_THRESHOLD_LOW;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            threshold = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }

        // Mirror of the high-threshold overload for GAMMA_THRESHOLD_LOW. The same 0→2, 1→1,
        // other→3 selector table is applied before one 16-bit value is decoded.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.GAMMA_THRESHOLD_LOW;

            if(state == 0) //State 1
            {
                acmdData.WriteUShort(2);
            }
            else if (state == 1) // State 0
            {
                acmdData.WriteUShort(1);
            }
            else //Both
            { 
                acmdData.WriteUShort(3);
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            threshold = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IMaxTuningCount Members
        // Reads MAX_TUNING_COUNT with an empty request. GetMaxTuningCountPulsing below sends the
        // same sub-command with a two-byte payload of 1, so the payload alone tells the two
        // requests apart.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.MAX_TUNING_COUNT;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            count = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }

        // Writes a signed short here, where the other selectors use WriteUShort. For the value 1
        // both encodings produce the same two bytes.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.MAX_TUNING_COUNT;
            acmdData.WriteShort(1); //pulsing sub-command
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            count = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IIgnitionMode Implementation
        // The ignition mode, CEX lock and output modes, tuning gain delay, IMD filter frequency
        // and CEX phase offset readers below all send only their sub-command and decode an
        // unsigned 16-bit value from bytes 0-1.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.IGNITION_MODE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region ICexLockMode Members
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.CEX_LOCK_MODE_TYPE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            LockMode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IScanStepSize Implementation
        // The result is decoded with ToUInt16 from bytes 0-1 and then widened, so stepSize is
        // never above 65535 even though its type is uint.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.SCAN_STEP_SIZE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // Bytes 2 and later of the reply, if present, are not used.
            stepSize = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region ICexOutputMode Members
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.CEX_OUTPUT_MODE_TYPE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            OutputMode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region ITuningStepTime Members
        // Reads TUNING_STEP_TIME without a selector. The overload below uses the shared
        // state-to-selector table.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.TUNING_STEP_TIME;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            time = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }

        // The state selector works as in the gamma threshold overloads: 0 sends 2, 1 sends 1, and
        // anything else sends 3. One 16-bit time is decoded whichever selector is sent.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.TUNING_STEP_TIME;

            if (state == 0) //State 1
            {
                acmdData.WriteUShort(2);
            }
            else if (state == 1)// State 0
            {
                acmdData.WriteUShort(1);
            }
            else //Both
            { 
                acmdData.WriteUShort(3);
            }

            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            time = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region ITuningGainDelay Members
        // Sends only TUNE_GAIN_DELAY and returns bytes 0-1 as an unsigned delay.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.TUNE_GAIN_DELAY;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            delay = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IIMDFilterFrequency Members
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.IMD_FILTER_FREQUENCY;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            IMDFilterFrequency = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region ICEXOutputPhaseOffsetST Members
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.CEX_OUTPUT_PHASE_ST;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            OutputPhaseOffset = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IUserPowerCorrectionCoeff Implementation
        // Decodes bytes 0-1 as a signed Int16, unlike the neighbouring unsigned readers. A reply
        // of 0xFF 0xFF therefore yields -1 rather than 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.USER_POWER_CORRECTION_COEFF;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // Signed decoding keeps negative correction coefficients intact.
            coeff = BitConverter.ToInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IUserLimitMemoryMode Members
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.USER_LIMIT_MEMORY_MODE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFixedFrequencyMemoryMode Members
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FIXED_FREQUENCY_MEMORY_MODE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFrequencyTuningMode Members
        // Both tuning-mode readers use FREQUENCY_TUNING_MODE. This one sends no payload, and
        // GetFixedToVariableTuningMode sends a two-byte 1, which is the only difference between
        // the two requests.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FREQUENCY_TUNING_MODE;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }

        // The extra 1 in the request selects the other direction of the tuning-mode setting, while
        // the reply is decoded identically.
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FREQUENCY_TUNING_MODE;
            acmdData.WriteUShort(1);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            mode = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IUserReadbackFilterConfig
        // Returns two fields packed in one reply: a byte at offset 0 and a 32-bit time constant
        // starting at offset 1, so the reply must be at least 5 bytes long.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters must be assigned before the early error return, so both start at zero
            // and stay zero when Execute fails.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

			AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
			acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.USER_READBACK_FILTER_CONFIG;
			int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // The DAC selector is the raw first byte, with no byte-order conversion needed.
            UserReadbackDAC = acmdData.ReceivedData[0];
            // The uint starts at offset 1, so it is read unaligned from bytes 1-4. For example,
            // bytes 1-4 of 10 00 00 00 give 16 on a little-endian host.
            UserFilterTimeConstant = BitConverter.ToUInt32(acmdData.ReceivedData, 1);

            return error;
        }
        #endregion
        #region IDualPulsingControls Implementation
        // Fetches all dual-pulsing controls in one request, sending a two-byte 1 and unpacking
        // fifteen fields from a reply of at least 56 bytes. The reply holds common pulsing values
        // first, then state one, then state zero. If Execute fails, no ref argument is changed.
        public virtual int GetDualPulsingControls(
							   ref ushort pulsingEnabled, 
							   ref ushort pulsingDutyCycle, 
							   ref uint pulsingFrequency, 
							   ref uint stateOneSyncDelay, 
							   ref uint stateOneSetpoint, 
							   ref ushort stateOneRegulationMode, 
							   ref ushort stateOneAutoFreqTuning, 
							   ref uint stateOneFixedFreq, 
							   ref uint stateOneTuningStartFreq, 
							   ref uint stateZeroSyncDelay, 
							   ref uint stateZeroSetpoint, 
							   ref ushort stateZeroRegulationMode, 
							   ref ushort stateZeroAutoFreqTuning, 
							   ref uint stateZeroFixedFreq, 
							   ref uint stateZeroTuningStartFreq)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
			acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.DUAL_PULSING_CONTROLS;
			// This fixed payload of 1 is sent on every call, and there is no parameter to change
			// it.
			acmdData.WriteUShort(1);
			int error = Comm.Execute(acmdData, true);

			if (error != 0)
				return error;

			// Common block: enable at 0-1, duty cycle at 2-3, frequency at 4-7.
			pulsingEnabled = BitConverter.ToUInt16(acmdData.ReceivedData, 0);
			pulsingDutyCycle = BitConverter.ToUInt16(acmdData.ReceivedData, 2);
			pulsingFrequency = BitConverter.ToUInt32(acmdData.ReceivedData, 4);

            // State-one block: sync delay 8-11, setpoint 12-15, regulation mode 16-17.
            stateOneSyncDelay = BitConverter.ToUInt32(acmdData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(acmdData.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(acmdData.ReceivedData, 16);
			// Auto-tuning is read from offset 22, so bytes 18-21 are skipped and not returned to
			// the caller. The state-zero block skips bytes 42-45 the same way.
			stateOneAutoFreqTuning = BitConverter.ToUInt16(acmdData.ReceivedData, 22);

            stateOneFixedFreq = BitConverter.ToUInt32(acmdData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(acmdData.ReceivedData, 28);
			// State zero starts at offset 32, exactly 24 bytes after state one's sync delay at 8,
			// so both blocks share the same internal layout.
			stateZeroSyncDelay = BitConverter.ToUInt32(acmdData.ReceivedData, 32);

			stateZeroSetpoint = BitConverter.ToUInt32(acmdData.ReceivedData, 36);
			stateZeroRegulationMode = BitConverter.ToUInt16(acmdData.ReceivedData, 40);
			// Byte 46 mirrors state one's offset 22 plus 24. Fixed and start frequencies then
			// follow at 48 and 52, ending the reply at byte 55.
			stateZeroAutoFreqTuning = BitConverter.ToUInt16(acmdData.ReceivedData, 46);

            stateZeroFixedFreq = BitConverter.ToUInt32(acmdData.ReceivedData, 48);
			stateZeroTuningStartFreq = BitConverter.ToUInt32(acmdData.ReceivedData, 52);

			return error;
        }
        #endregion
        #region IFastDAQMemoryType Implementation
        // The fast-DAQ parameter readers share the FAST_DAQ_PARAMETERS sub-command and tell
        // settings apart by a two-byte FastDAQSubCommands selector written as the payload.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_PARAMETERS;
            // Without this selector the device would not know which fast-DAQ parameter to return.
            // Trigger source and position use the same pattern with their own values.
            acmdData.WriteUShort((ushort)FastDAQSubCommands.MEMORY_TYPE);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            type = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFastDAQMTriggerSource Implementation
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_PARAMETERS;
            acmdData.WriteUShort((ushort)FastDAQSubCommands.TRIGGER_SOURCE);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            source = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFastDAQTriggerPosition Implementation
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_PARAMETERS;
            acmdData.WriteUShort((ushort)FastDAQSubCommands.TRIGGER_POSITION);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            position = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFastDAQSampleRate Implementation
        // Sample rate is the only fast-DAQ parameter here decoded as 32 bits, from bytes 0-3.
        // Memory type, trigger source and trigger position use 16 bits.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_PARAMETERS;
            acmdData.WriteUShort((ushort)FastDAQSubCommands.SAMPLE_RATE);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // Four bytes are read, so the reply must be at least that long or BitConverter throws.
            rate = BitConverter.ToUInt32(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFastDAQStatus Implementation
        // Unpacks five flags from a single status byte. For example, status 0x0B sets acquireData,
        // armed and dataAvailable, and clears triggered and dataOverflow. Bits above 0x10 are
        // ignored.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_STATUS;
            // The status and data reads pass false as Execute's second argument, while every other
            // request in this file passes true.
            int error = Comm.Execute(acmdData, false);

            if (error != 0)
                return error;

            // Only reply byte 0 is used, and each flag is one bit of it.
            byte status = (acmdData.ReceivedData[0]);

            // Each mask tests one bit: 0x01 acquire, 0x02 armed, 0x04 triggered, 0x08 data
            // available, 0x10 overflow.
            acquireData = ((status & 0x01) == 0x01);
            armed = ((status & 0x02) == 0x02);
            triggered = ((status & 0x04) == 0x04);
            dataAvailable = ((status & 0x08) == 0x08);
            dataOverflow = ((status & 0x10) == 0x10);

            return error;
        }
        #endregion
        #region IFastDAQData Implementation
        // Reads one page of captured samples for a channel. The request carries channel then page
        // number as two ushorts. The reply reports the last page number at bytes 2-3 and the
        // payload length at bytes 4-5, with sample bytes from offset 8. A caller can loop pageNum
        // from its start up to lastPageNum to collect a full capture.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_DAQ_READ_DATA;
            acmdData.WriteUShort(channel);
            acmdData.WriteUShort(pageNum);
            // Channel is written before pageNum, and the device reads them in that order.
            int error = Comm.Execute(acmdData, false);

            if (error != 0)
                return error;

            // Bytes 0-1 and 6-7 of the reply are not used. Only the last page number and the
            // length drive the result.
            lastPageNum = BitConverter.ToUInt16(acmdData.ReceivedData, 2);
            ushort length = BitConverter.ToUInt16(acmdData.ReceivedData, 4);

            // data is always replaced with a new array sized to the reported length, so the
            // caller's buffer is never reused. A length of 0 yields an empty array.
            data = new byte[length];

            // Copies length bytes starting at reply offset 8. For example, a length of 256 copies
            // reply bytes 8-263, and a reply shorter than 8 plus length makes Array.Copy throw.
            Array.Copy(acmdData.ReceivedData, 8, data, 0, length);

            return error;
        }
        #endregion
        #region IPowerEdgeRampTime Implementation
        // Requests POWER_EDGE_RAMP_TIME with the up-direction selector byte and returns the two
        // 16-bit times: state one at bytes 0-1 and state zero at bytes 2-3.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Both out values start at zero so they are assigned even on the early error return.
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.POWER_EDGE_RAMP_TIME;
            // The selector is written as one byte, unlike the two-byte selectors used elsewhere in
            // this file.
            acmdData.WriteByte((byte)AdvancedSettingsPowerEdgeRampTimeType.PowerEdgeRampTimeUp);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            // The state-one time comes first in the reply, then the state-zero time.
            state1Time = BitConverter.ToUInt16(acmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(acmdData.ReceivedData, 2);

            return error;
        }
        #endregion
        #region IStatisticsData Implementation
        // Fetches the raw statistics block into the caller's array without parsing it. The block's
        // length is set by ReceivedDataLength, not by the array passed in.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte) AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.STATISTICS_DATA;
            // The STATISTICS_DATA sub-command is repeated as a two-byte selector payload under the
            // same-named main sub-command.
            acmdData.WriteUShort((ushort)StatisticsDataSubCommands.STATISTICS_DATA);
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;
            
            // Grows the caller's buffer only when it is shorter than the reply; a longer buffer is
            // reused as is, so the copy below fills only the reply's length and bytes past the
            // reply are left as they were. A null data throws here, so callers must pass an
            // array, even an empty one.
            if (data.Length < acmdData.ReceivedDataLength)
				        data = new byte[acmdData.ReceivedDataLength];
            
            // Copies the whole reply. Example: with a 16-byte buffer and a 40-byte reply, data
            // becomes 40 bytes long and gets all 40; with a 64-byte buffer and a 40-byte reply,
            // the first 40 bytes are copied from ReceivedData.
            Array.Copy(acmdData.ReceivedData, data, acmdData.ReceivedDataLength);

            return error;
        }
        #endregion
        #region IFastIgnitionSweepTime Implementation
        // Reads the fast-ignition sweep time as an unsigned 16-bit value from bytes 0-1, with no
        // request payload.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_IGNITION_SWEEP_TIME;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            CurrentSweepTime = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
        #region IFastIgnitionRampTime Implementation
        // Same pattern as the sweep-time reader, for FAST_IGNITION_RAMP_TIME. A failed Execute
        // leaves CurrentRampTime unchanged.
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData acmdData = new AEBusCmdData((byte)AECommand.Mode3.Command.ADVANCED_SETTINGS);
            acmdData.SubCommand = (byte)TwoByteCmdFreqCtrlAdvSetting.FAST_IGNITION_RAMP_TIME;
            int error = Comm.Execute(acmdData, true);

            if (error != 0)
                return error;

            CurrentRampTime = BitConverter.ToUInt16(acmdData.ReceivedData, 0);

            return error;
        }
        #endregion
    }
}
