using System.Resources;

using static VFP.Program;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Main;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.Fan;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.CEX;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;

#pragma warning disable 1591



namespace VFP.Devices
{
    // Device_7434746_A00 is the mDevice class for the XCU-08 ALTEVEL device.  This class inherits the old mDevice class
    // called AEDevice.
    internal partial class Device_7434746_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig,
        IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor,
        ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
        IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase,
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM, IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM,
        IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        // Command number shared by all of the extended set commands below; the subcommand selects the operation
        private const byte ExtendedSetCommand = 118;

        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle,
                                                          uint pulsingFrequency, uint state1SyncDelay, uint state1Setpoint, ushort state1RegulationMode,
                                                          ushort state1AutoFreqTuning, uint state1FixedFreq, uint state1TuningStartFreq,
                                                          uint state0SyncDelay, uint state0Setpoint, ushort state0RegulationMode,
                                                          ushort state0AutoFreqTuning, uint state0FixedFreq, uint state0TuningStartFreq,
                                                          uint state0MaxOnTime)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x36;
            // This leading selector word of 2 precedes the dual pulsing fields. The payload layout
            // that follows is fixed, so fields must not be reordered or dropped.
            tmpAeBus.WriteShort(2);

            tmpAeBus.WriteUShort(pulsingEnabled);
            tmpAeBus.WriteUShort(pulsingDutyCycle);
            tmpAeBus.WriteUInt(pulsingFrequency);
            tmpAeBus.WriteUInt(state1SyncDelay);
            tmpAeBus.WriteUInt(state1Setpoint);
            tmpAeBus.WriteUShort(state1RegulationMode);		// State 1 Control Mode 
            // Start mode and start offset are always sent as zero, and no caller can set them
            // here.
            tmpAeBus.WriteUShort(0);						// State 1 Start Mode
            tmpAeBus.WriteUShort(0);						// State 1 Start Offset
            tmpAeBus.WriteUShort(state1AutoFreqTuning);
            tmpAeBus.WriteUInt(state1FixedFreq);
            tmpAeBus.WriteUInt(state1TuningStartFreq);

            // The state 0 block repeats the state 1 layout in the same field order, except for the
            // trailing max on time.
            tmpAeBus.WriteUInt(state0SyncDelay);
            tmpAeBus.WriteUInt(state0Setpoint);
            tmpAeBus.WriteUShort(state0RegulationMode);		// State 0 Control Mode 
            // Same as state 1: start mode and offset are fixed at zero.
            tmpAeBus.WriteUShort(0);						// State 0 Start Mode
            tmpAeBus.WriteUShort(0);						// State 0 Start Offset
            tmpAeBus.WriteUShort(state0AutoFreqTuning);
            tmpAeBus.WriteUInt(state0FixedFreq);
            tmpAeBus.WriteUInt(state0TuningStartFreq);
            // Max on time exists only for state 0 and closes the frame. The state 1 block has no
            // matching field.
            tmpAeBus.WriteUInt(state0MaxOnTime);

            // The int result of Comm.Execute is returned unchanged. All setters in this class do
            // the same.
            return Comm.Execute(tmpAeBus, true);
        }

        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x37;
            // Subsection 1 selects the memory type. The fill word keeps the frame the same length
            // as the threshold trigger frame.
            tmpAeBus.WriteUShort(1);						// memory type subsection
            tmpAeBus.WriteUShort(type);
            tmpAeBus.WriteUShort(0);						// fill data, not used for memory type

            return Comm.Execute(tmpAeBus, true);
        }
        //-------------------------------------------------------------------------------------
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x37;
            // Subcommand 0x37 carries subsection, value and a third word. Subsections 1 to 3
            // always send three ushorts.
            tmpAeBus.WriteUShort(2);						// trigger source subsection
            tmpAeBus.WriteUShort(source);
            tmpAeBus.WriteUShort(0);						// fill data, not used for trigger source

            return Comm.Execute(tmpAeBus, true);
        }
        //-------------------------------------------------------------------------------------
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x37;
            // Subsection 2 is shared with SetFastDAQTriggerSource. This overload puts the
            // threshold where that method writes its zero fill, so sending the plain version
            // clears the threshold slot to 0.
            tmpAeBus.WriteUShort(2);						// trigger source subsection
            tmpAeBus.WriteUShort(source);
            tmpAeBus.WriteUShort(threshold);

            return Comm.Execute(tmpAeBus, true);
        }
        //-------------------------------------------------------------------------------------
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x37;
            tmpAeBus.WriteUShort(3);					// trigger position subsection
            tmpAeBus.WriteUShort(position);
            tmpAeBus.WriteUShort(0);					// fill data, not used for trigger position

            return Comm.Execute(tmpAeBus, true);
        }
        //-------------------------------------------------------------------------------------
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x37;
            tmpAeBus.WriteUShort(4);					// sample rate subsection
            // The sample rate is 32-bit and has no fill word, so this 0x37 frame has a different
            // length from the other subsections.
            tmpAeBus.WriteUInt(rate);

            return Comm.Execute(tmpAeBus, true);
        }
        //-------------------------------------------------------------------------------------
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            tmpAeBus.SubCommand = 0x38;

            // Flags are OR-ed, so several actions can go in one frame. With all arguments false
            // the word is 0.
            ushort modeBits = 0;
            if (acquireData) modeBits |= 0x0001;
            if (forceTrigger) modeBits |= 0x0002;
            if (stopAcquisition) modeBits |= 0x0004;

            tmpAeBus.WriteUShort(modeBits);

            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the power edge ramping times for state 1 and state 0
        /// </summary>
        /// <param name="state1Time">Specifies the state 1 ramp time. Time specified in ms.</param>
        /// <param name="state0Time">Specifies the state 0 ramp time. Time specified in ms.</param>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x3A;

            // Write the ramp time
            tmpAeBus.WriteUShort(state1Time);
            tmpAeBus.WriteUShort(state0Time);
            // The trailing zero word pads the frame after the two ramp times.
            tmpAeBus.WriteUShort(0);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the maximum fast ignition sweep time
        /// </summary>
        /// <param name="SweepTime">Specifies the Fast Ignition Sweep time. 1 step = 10ms</param>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Set the subcommand to Sweep Time
            tmpAeBus.SubCommand = 0x3E;

            // Write the sweep time
            tmpAeBus.WriteUShort(SweepTime);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }
        public virtual int SetFastIgnitionSweepTime(int state, ushort SweepTime)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Set the subcommand to Sweep Time
            tmpAeBus.SubCommand = 0x3E;
            // Any non-zero state, including negative values, selects 1. The single-argument
            // overload writes no state word at all, so its frame is one ushort shorter. Both
            // overloads share subcommand 0x3E.
            if (state == 0)
            {
                tmpAeBus.WriteUShort(0);
            }
            else
            {
                tmpAeBus.WriteUShort(1);
            }

            // Write the sweep time
            tmpAeBus.WriteUShort(SweepTime);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }




        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the maximum fast ignition ramp time
        /// </summary>
        /// <param name="RampTime">Specifies the Fast Ignition Ramp time. 1 step = 10ms</param>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Set the subcommand to Ramp Time
            tmpAeBus.SubCommand = 0x3F;

            // Write the ramp time
            tmpAeBus.WriteUShort(RampTime);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Set the subcommand to Ramp Time
            tmpAeBus.SubCommand = 0x3F;
            // Same state mapping as SetFastIgnitionSweepTime: 0 selects 0 and anything else
            // selects 1. The single-argument overload omits this word.
            if (state == 0)
            {
                tmpAeBus.WriteUShort(0);
            }
            else
            {
                tmpAeBus.WriteUShort(1);
            }

            // Write the ramp time
            tmpAeBus.WriteUShort(RampTime);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the frequency edge ramping times for state 1 and state 0
        /// </summary>
        /// <param name="state1Time">Specifies the state 1 ramp time. Time specified in ms.</param>
        /// <param name="state0Time">Specifies the state 0 ramp time. Time specified in ms.</param>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x40;

            // Write the ramp time
            tmpAeBus.WriteUShort(state1Time);
            tmpAeBus.WriteUShort(state0Time);
            // The trailing zero word pads the frame after the two ramp times, matching
            // SetPowerEdgeRampTime.
            tmpAeBus.WriteUShort(0);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }


        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the reflected power fault threshold
        /// </summary>
        /// <param name="FaultThreshold">Specifies the reflected power fault threshold. Value specified in W.</param>
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 2 is the fault threshold. Subcommand 0x42 uses 2 to 7. Thresholds are
            // ushort while timeouts (3 and 4) are uint, so frame lengths differ by subsection.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to fault threshold
            tmpAeBus.WriteUShort(2);

            // Write the fault threshold
            tmpAeBus.WriteUShort(FaultThreshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the reflected power fault timeout
        /// </summary>
        /// <param name="FaultTimeout">Specifies the reflected power fault timeout time. Time specified in s.</param>
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 3 carries a 32-bit timeout.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to fault timeout
            tmpAeBus.WriteUShort(3);

            // Write the fault timeout
            tmpAeBus.WriteUInt(FaultTimeout);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the reflected power warning timeout
        /// </summary>
        /// <param name="FaultTimeout">Specifies the reflected power warning timeout time. Time specified in s.</param>
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 4 is the warning timeout, despite the parameter name, and is 32-bit like
            // the fault timeout.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to warning timeout
            tmpAeBus.WriteUShort(4);

            // Write the warning timeout
            tmpAeBus.WriteUInt(FaultTimeout);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the reflected power warning threshold
        /// </summary>
        /// <param name="WarningThreshold">Specifies the reflected power warning threshold. Value specified in W.</param>
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 5 is the warning threshold, a ushort.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to warning threshold
            tmpAeBus.WriteUShort(5);

            // Write the warning threshold
            tmpAeBus.WriteUShort(WarningThreshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to reset the reflected power warning count
        /// </summary>
        public virtual int ResetReflectedWarningCount()
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 6 resets the warning count. The zero that follows carries no value.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to reset warning count
            tmpAeBus.WriteUShort(6);

            // Write the fill data
            tmpAeBus.WriteUShort(0);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to reset the reflected power fault count
        /// </summary>
        public virtual int ResetReflectedFaultCount()
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Subsection 7 resets the fault count, with a zero value word.
            tmpAeBus.SubCommand = 0x42;

            // Set the subcommand to reset fault count
            tmpAeBus.WriteUShort(7);

            // Write the fill data
            tmpAeBus.WriteUShort(0);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the sweep and auto frequency limiting.
        /// </summary>
        /// <param name="mode">Specifies the sweep and auto frequency limiting mode.</param>
        public virtual int SetSweepAutoFrequencyMode(ushort mode)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // A single ushort mode with no selector.
            tmpAeBus.SubCommand = 0x43;

            // Write the sweep and auto frequency mode
            tmpAeBus.WriteUShort(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse frequency warning threshold.
        /// </summary>
        /// <param name="threshold">Specifies the pulse frequency warning threshold.</param>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Write the pulse frequency warning threshold
            tmpAeBus.SubCommand = 0x45;
            // Subcommand 0x45 selectors are 1 for frequency, 2 for duty cycle, 3 for burst
            // frequency and 4 for burst duty cycle.
            tmpAeBus.WriteUShort(1);
            tmpAeBus.WriteUShort(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse duty cycle warning threshold.
        /// </summary>
        /// <param name="threshold">Specifies the pulse duty cycle warning threshold.</param>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Write the pulse duty cycle warning threshold
            tmpAeBus.SubCommand = 0x45;
            // Selector 2 is the duty cycle threshold.
            tmpAeBus.WriteUShort(2);
            tmpAeBus.WriteUShort(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse burst frequency warning threshold.
        /// </summary>
        /// <param name="threshold">Specifies the pulse burst frequency warning threshold.</param>
        public virtual int SetPulseFrequencyBurstWarningThreshold(ushort threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Write the pulse burst frequency warning threshold
            tmpAeBus.SubCommand = 0x45;
            // Selector 3 is the burst frequency threshold.
            tmpAeBus.WriteUShort(3);
            tmpAeBus.WriteUShort(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse burst duty cycle warning threshold.
        /// </summary>
        /// <param name="threshold">Specifies the pulse burst duty cycle warning threshold.</param>
        public virtual int SetPulseDutyCycleBurstWarningThreshold(ushort threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);

            // Write the pulse burst duty cycle warning threshold
            tmpAeBus.SubCommand = 0x45;
            // Selector 4 is the burst duty cycle threshold.
            tmpAeBus.WriteUShort(4);
            tmpAeBus.WriteUShort(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set Pulsing Freq and Duty Cycle sample count. Units are Percent
        /// </summary>
        /// <param name="count">Specifies the Pulse Freq and Duty Cycle sample count. Units are Percent</param>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // The single ushort value is sent with no selector word, unlike the 0x4B sample
            // counts.
            tmpAeBus.SubCommand = 0x47;

            // Write the sample count
            tmpAeBus.WriteUShort(count);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the user card low scale.
        /// </summary>
        /// <param name="UserCardLowScale">Specifies the user card low scale.</param>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // The single value goes straight after the subcommand.
            tmpAeBus.SubCommand = 0x48;

            // Write the user card low scale
            tmpAeBus.WriteUShort(UserCardLowScale);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set Statistics Pulse Mask Mode.
        /// </summary>
        /// <param name="mode">Specifies Statistics Pulse Mask Mode.</param>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x49;

            // Set the subcommand to PULSE_MASK_MODE
            tmpAeBus.WriteUShort(0);

            // Write the pulse mask mode
            tmpAeBus.WriteUShort(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set Statistics Pulse Mask Time.
        /// </summary>
        /// <param name="time">Specifies Statistics Pulse Mask Time.</param>
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x49;

            // Set the subcommand based on state and mode parameters
            if (state == 1)
            {
                if (mode == 0)
                {
                    tmpAeBus.WriteUShort(1); // Pulsing duy cycle mode on time
                }
                else
                {
                    tmpAeBus.WriteUShort(3); // Pulsing frequency mode on time
                }
            }
            else
            {
                if (mode == 0)
                {
                    tmpAeBus.WriteUShort(2); // Pulsing duy cycle mode off time
                }
                else
                {
                    tmpAeBus.WriteUShort(4); // Pulsing frequency mode off time
                }
            }

            // Write the pulse mask time
            tmpAeBus.WriteUShort(time);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set statistics sample rate.
        /// </summary>
        /// <param name="rate">Specifies the statistics sample rate.</param>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Subcommand 0x4A with selector 1 sets the sample rate. Sample count uses a separate
            // subcommand, 0x4B.
            tmpAeBus.SubCommand = 0x4A;

            // Set the subcommand to sample rate
            tmpAeBus.WriteUShort(1);

            // Write the sample rate
            tmpAeBus.WriteUShort(rate);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set statistics sample count.
        /// </summary>
        /// <param name="count">Specifies the statistics sample count.</param>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Under 0x4B, selector 1 is the general sample count and 2 is the pulsing sample
            // count.
            tmpAeBus.SubCommand = 0x4B;

            // Set the subcommand to sample count
            tmpAeBus.WriteUShort(1);

            // Write the sample count
            tmpAeBus.WriteUShort(count);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulsing sample count.
        /// </summary>
        /// <param name="count">Specifies the pulsing sample count</param>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x4B;

            // Set the subcommand to pulsing sample count and write the count
            tmpAeBus.WriteUShort(2);
            // The count follows selector 2 of subcommand 0x4B.
            tmpAeBus.WriteUShort(count);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the fast ignition start delay
        /// </summary>
        /// <param name="delay">Specifies the fast ignition start delay</param>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Subcommand 0x4C selectors in this file are 1 for start delay, 2 for max tuning
            // count, 3 for step time, 4 for step minimum, 5 for step maximum, 6 for state 0 start
            // delay and 7 for state 0 step time. All values are 32-bit.
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to start delay
            tmpAeBus.WriteUShort(1);

            // Write the fast ignition start delay
            tmpAeBus.WriteUInt(delay);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        public virtual int SetFastIgnitionStartDelay(int state, uint delay)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to start delay
            if (state == 0)
            {
                tmpAeBus.WriteUShort(6);
            }
            else
            {
                tmpAeBus.WriteUShort(1);
            }
            // Write the fast ignition start delay
            tmpAeBus.WriteUInt(delay);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }


        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the fast ignition max tuning count
        /// </summary>
        /// <param name="count">Specifies the fast ignition max tuning count</param>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Max tuning count has no per-state overload and always uses selector 2.
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to max tuning count
            tmpAeBus.WriteUShort(2);

            // Write the fast ignition max tuning count
            tmpAeBus.WriteUInt(count);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the fast ignition tuning step time
        /// </summary>
        /// <param name="time">Specifies the fast ignition tuning step time</param>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to Tuning Step Time
            tmpAeBus.WriteUShort(3);

            // Write the fast ignition Tuning Step Time
            tmpAeBus.WriteUInt(time);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to Tuning Step Time
            if (state == 0)
            {
                tmpAeBus.WriteUShort(7);
            }
            else
            {
                tmpAeBus.WriteUShort(3);
            }
            // Write the fast ignition Tuning Step Time
            tmpAeBus.WriteUInt(time);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the fast ignition step minimum
        /// </summary>
        /// <param name="minimum">Specifies the fast ignition step minimum</param>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Step minimum and maximum (selectors 4 and 5) have no per-state variant.
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to step minimum
            tmpAeBus.WriteUShort(4);

            // Write the fast ignition step minimum
            tmpAeBus.WriteUInt(minimum);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the fast ignition step maximum
        /// </summary>
        /// <param name="maximum">Specifies the fast ignition step maximum</param>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x4C;

            // Set the subcommand to step maximum
            tmpAeBus.WriteUShort(5);

            // Write the fast ignition step maximum
            tmpAeBus.WriteUInt(maximum);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulsing measurement delays
        /// </summary>
        /// <param name="mode">Specifies the measurement delay mode</param>
        /// <param name="minimum">Specifies the minimum delay</param>
        /// <param name="maximum">Specifies the maximum delay</param>
        /// <param name="inflection">Specifies the inflection value</param>
        public virtual int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // The wire order is minimum, maximum, inflection and then mode, which differs from the
            // parameter order. Mode must stay last.
            tmpAeBus.SubCommand = 0x4D;

            // Write the pulsing measurement delay data
            tmpAeBus.WriteUShort(minimum);
            tmpAeBus.WriteUShort(maximum);
            tmpAeBus.WriteUShort(inflection);
            tmpAeBus.WriteUShort(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the frequency step direction for ignition
        /// </summary>
        /// <param name="state">Specifies the pulsing state the direction applies to</param>
        /// <param name="dir">Specifies the direction to perform frequency steps during ignition</param>
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Subcommand 0x4E sends a state selector word and then the direction.
            tmpAeBus.SubCommand = 0x4E;

            // State 1 maps to 1 and state 0 maps to 2. Any other value maps to 0, so out-of-range
            // states still produce a valid-looking frame rather than failing.
            if (state == 1)
            {
                tmpAeBus.WriteUShort(1);
            }
            else if (state == 0)
            {
                tmpAeBus.WriteUShort(2);
            }
            else
            {
                tmpAeBus.WriteUShort(0);
            }

            // Write the frequency step direction
            tmpAeBus.WriteUShort(dir);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the Gamma Average Mask Mode
        /// </summary>
        /// <param name="mode">Specifies the Gamma Average Mask Mode.</param>
        public virtual int SetGammaAverageMaskMode(ushort mode)
 {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Mode is the only payload, and there is no selector word.
            tmpAeBus.SubCommand = 0x51;

            // Write the gamma average mask mode
            tmpAeBus.WriteUShort(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }


        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set sweep skip frequency range.
        /// </summary>
        /// <param name="minimum">Specifies the lower end of the sweep skip frequency range.</param>
        /// <param name="maximum">Specifies the upper end of the sweep skip frequency range.</param>
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x53;

            // Write the skip frequency range
            tmpAeBus.WriteUShort(1);
            // Minimum is written before maximum, and nothing here checks that minimum is not above
            // maximum.
            tmpAeBus.WriteUInt(minimum);
            tmpAeBus.WriteUInt(maximum);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the statistics acquisition mode.
        /// </summary>
        /// <param name="mode">Specifies the statistics acquisition mode.</param>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // A single ushort mode is the whole payload.
            tmpAeBus.SubCommand = 0x56;

            // Write the acquisition mode
            tmpAeBus.WriteUShort(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse boost time
        /// </summary>
        /// <param name="time">Specifies the time the pulse boost should be applied</param>
        public virtual int SetPulseBoostTime(ushort time)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Subcommand 0x57 uses selector 0 for the boost time and 1 for the boost voltage.
            tmpAeBus.SubCommand = 0x57;

            // Set the subcommand to pulse boost time
            tmpAeBus.WriteUShort(0);

            // Write the pulse boost time
            tmpAeBus.WriteUShort(time);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the pulse boost voltage
        /// </summary>
        /// <param name="voltage">Specifies the voltage of the pulse boost</param>
        public virtual int SetPulseBoostVoltage(ushort voltage)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            // Selector 1 is the boost voltage, under the same 0x57 subcommand as the boost time.
            tmpAeBus.SubCommand = 0x57;

            // Set the subcommand to pulse boost voltage
            tmpAeBus.WriteUShort(1);

            // Write the pulse boost voltage
            tmpAeBus.WriteUShort(voltage);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based tuning mode
        /// </summary>
        /// <param name="mode">Specifies the model based tuning mode</param>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(0);
            // The second selector byte is 2 only when state is exactly 0. Every other value,
            // including negatives and 2, writes 0, so callers must pass 0 for the state 0 slot.
            // The same mapping repeats in every 0x59 setter below.
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the option
            tmpAeBus.WriteUInt(mode);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based reference angle
        /// </summary>
        /// <param name="angle">Specifies the model based reference angle</param>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(1);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the angle
            tmpAeBus.WriteUInt(angle);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based loop coefficient
        /// </summary>
        /// <param name="coefficient">Specifies the model based loop coefficient</param>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(2);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the coefficient
            tmpAeBus.WriteUInt(coefficient);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based detune angle
        /// </summary>
        /// <param name="angle">Specifies the model based detune angle</param>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(3);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the angle
            tmpAeBus.WriteInt(angle);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based initial gamma threshold
        /// </summary>
        /// <param name="threshold">Specifies the model based initial gamma threshold</param>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(4);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the threshold
            tmpAeBus.WriteUInt(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based steady state gamme thershold
        /// </summary>
        /// <param name="threshold">Specifies the model based steady state gamma threshold</param>
        public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(5);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the threshold
            tmpAeBus.WriteUInt(threshold);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Function to set the model based steady state gamma threshold timeout
        /// </summary>
        /// <param name="timeout">Specifies the model based steady state gamma threshold timeout</param>
        public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
        {
            // Create the command
            AECommLibrary.AEBusCmdData tmpAeBus = new AECommLibrary.AEBusCmdData(ExtendedSetCommand);
            tmpAeBus.SubCommand = 0x59;

            // Set the subcommand
            tmpAeBus.WriteByte(6);
            if (state == 0)
            {
                tmpAeBus.WriteByte(2);
            }
            else
            {
                tmpAeBus.WriteByte(0);
            }

            // Write the timeout
            tmpAeBus.WriteUInt(timeout);

            // Execute command
            return Comm.Execute(tmpAeBus, true);
        }


    }
}
