/*
 * Keeps local copies of a generator's power limits, pulsing modes and regulation modes, and tells
 * listeners when any of them changes. Each property setter is protected and compares the incoming
 * value with the stored one. Only on a real change does it store the value and call the matching
 * On...Changed method, which raises the event through a local copy of the delegate. Two
 * regulation-mode properties share one event. The class also overrides the disconnect hook: when
 * the output is reported on, the user chooses to turn RF off, disconnect anyway, or abort the
 * disconnect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Devices;


namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Cached values behind the change-notifying properties below; they start at zero, and in
        // this file they are written only by those setters.
        private ushort reflectedPowerLimit;

        private ushort maxExternalLimit;

        private ushort pulseArcMode;

        private ushort pulseMasterSlaveMode;

        private ushort pulseMemoryMode;

        // Regulation modes are bytes, while the pulse modes above are ushorts; the two byte fields
        // feed a single shared change event.
        private byte regulationMode;

        private byte state0RegulationMode;

        // Virtual, so a derived device can replace how the maximum power is read or stored.
        public virtual ushort MaxPower
        {
            get
            {
                return this.maxPower;
            }

            protected set
            {
                // Two guards apply here: an unchanged value is ignored, and so is zero, so a zero
                // never overwrites a known maximum. For example, with 500 stored, setting 0 or 500
                // leaves 500 and raises nothing, while setting 600 stores 600 and raises
                // MaxPowerLimitChanged.
                if (this.maxPower != value)
                {
                    if (value != 0)
                    {
                        this.maxPower = value;
                        this.OnMaxPowerLimitChanged();
                    }
                }
            }
        }

        // Unlike MaxPower, zero is accepted here, so writing zero does replace a non-zero stored
        // limit and raises ReflectedPowerLimitChanged.
        public ushort ReflectedPowerLimit
        {
            get
            {
                return this.reflectedPowerLimit;
            }

            protected set
            {
                // Comparing first keeps repeated writes of the same value from raising an event
                // each time.
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }

        // Same change-only pattern as ReflectedPowerLimit, with zero allowed; this property is not
        // virtual, so a derived class cannot override it.
        public ushort MaxExternalLimit
        {
            get
            {
                return this.maxExternalLimit;
            }
            
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        // The pulse arc, master/slave and memory modes are stored as raw ushort codes with no
        // range check; any value that differs from the current one is stored and announced.
        public virtual ushort PulseArcMode
        {
            get
            {
                return this.pulseArcMode;
            }
            
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }

        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return this.pulseMasterSlaveMode;
            }
            
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }

        public virtual ushort PulseMemoryMode
        {
            get
            {
                return this.pulseMemoryMode;
            }
            
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        // The field is updated before RegulationModeChanged is raised, so handlers that read the
        // property see the new value.
        public virtual byte RegulationMode
        {
            get
            {
                return this.regulationMode;
            }
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        // Shares RegulationModeChanged with RegulationMode, so the event alone does not say which
        // one changed. For example, moving State0RegulationMode from 1 to 2 with RegulationMode
        // unchanged still fires that event, so handlers should reread both properties.
        public virtual byte State0RegulationMode
        {
            get
            {
                return this.state0RegulationMode;
            }
            protected set
            {
                if (this.state0RegulationMode != value)
                {
                    this.state0RegulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        // Each event carries EventArgs.Empty; subscribers read the new value from the matching
        // property.
        public event EventHandler MaxPowerLimitChanged;

        public event EventHandler ReflectedPowerLimitChanged;

        public event EventHandler MaxExternalLimitChanged;

        public event EventHandler PulseArcModeChanged;

        public event EventHandler PulseMasterSlaveModeChanged;

        public event EventHandler PulseMemoryModeChanged;

        // Raised by both the RegulationMode and State0RegulationMode setters.
        public event EventHandler RegulationModeChanged;

        // Copying the delegate into a local before the null check means a handler that
        // unsubscribes between the check and the call cannot turn the call into a null invocation.
        protected virtual void OnMaxPowerLimitChanged()
        {
            EventHandler maxPowerLimitChangedCopy = this.MaxPowerLimitChanged;
            if (maxPowerLimitChangedCopy != null)
            {
                maxPowerLimitChangedCopy(this, EventArgs.Empty);
            }
        }

        protected virtual void OnReflectedPowerLimitChanged()
        {
            EventHandler reflectedPowerLimitChangedCopy = this.ReflectedPowerLimitChanged;
            if (reflectedPowerLimitChangedCopy != null)
            {
                reflectedPowerLimitChangedCopy(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMaxExternalLimitChanged()
        {
            EventHandler maxExternalLimitChangedCopy = this.MaxExternalLimitChanged;
            if (maxExternalLimitChangedCopy != null)
            {
                maxExternalLimitChangedCopy(this, EventArgs.Empty);
            }
        }

        // The same raise pattern repeats for every event; being protected virtual, each raiser can
        // be overridden by a derived device to add work around the event or to suppress it.
        protected virtual void OnPulseArcModeChanged()
        {
            EventHandler pulseArcModeChangedCopy = this.PulseArcModeChanged;
            if (pulseArcModeChangedCopy != null)
            {
                pulseArcModeChangedCopy(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            EventHandler pulseMasterSlaveModeChangedCopy = this.PulseMasterSlaveModeChanged;
            if (pulseMasterSlaveModeChangedCopy != null)
            {
                pulseMasterSlaveModeChangedCopy(this, EventArgs.Empty);
            }
        }

        protected virtual void OnPulseMemoryModeChanged()
        {
            EventHandler pulseMemoryModeChangedCopy = this.PulseMemoryModeChanged;
            if (pulseMemoryModeChangedCopy != null)
            {
                pulseMemoryModeChangedCopy(this, EventArgs.Empty);
            }
        }

        // Called from two setters, so a single call here covers a change to either regulation
        // mode.
        protected virtual void OnRegulationModeChanged()
        {
            EventHandler regulationModeChangedCopy = this.RegulationModeChanged;
            if (regulationModeChangedCopy != null)
            {
                regulationModeChangedCopy(this, EventArgs.Empty);
            }
        }

        // Runs as the connection is about to close; setting e.Cancel keeps the link open.
        // base.Comm_Disconnecting is reached after Yes or No, but not after Cancel.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            bool rfOn = false;
            // The prompt appears only when the query returns 0 and reports the output on. Any
            // other return value skips the prompt and goes straight to the base handler, so a
            // failed query does not block disconnecting.
            if (this.GetOutputIsOn(ref rfOn) == 0 && rfOn)
            {
                 // Three answers are handled: Yes turns RF off and then disconnects, No
                 // disconnects with RF left on, and Cancel aborts the disconnect.
                 DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                 if (result == DialogResult.Yes)
                 {
                     // After Off is called, control falls through to the base disconnect; a No
                     // answer reaches the same point with the output untouched.
                     this.Off();
                 }
                 else if (result == DialogResult.Cancel)
                 {
                     // Returning here skips the base handler, so the connection stays up and the
                     // RF state is left as it was.
                     e.Cancel = true;
                     return;
                 }
            }

            // Whatever the base class does on disconnect runs here, after the RF decision, or
            // straight away when the output was off or its state could not be read.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
