/*
 * Keeps a device's power limits and pulsing and regulation modes as cached values, and handles the
 * request to disconnect from the device. Each value has a protected setter that stores a new value
 * and then raises a matching change event, and only when the value actually differs, so listeners
 * hear about real changes only. Code elsewhere in the class reads the device and assigns these
 * properties, and forms subscribe to the events to refresh. The disconnect handler reads whether
 * RF output is on and asks the user what to do before the base disconnect logic runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP;
using VFP.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices {
    internal partial class Device_7434746_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IThermistorResistanceCorrection, IThermistorDeltaTemperature, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton {
        // Backing fields start at 0, so a first assignment of 0 counts as no change and raises no
        // event; for example, setting ReflectedPowerLimit to 0 on a fresh instance notifies
        // nobody, while setting it to 150 stores 150 and raises ReflectedPowerLimitChanged once.
        ushort reflectedPowerLimit;
        ushort maxExternalLimit;
        ushort pulseArcMode;
        ushort pulseMasterSlaveMode;
        ushort pulseMemoryMode;
        // Regulation modes are held as bytes, while limits and pulse modes are ushorts; the
        // property types follow these widths.
        byte regulationMode;
        byte state0RegulationMode;

        // Virtual, so a derived device can change how the cap is read or filtered; the setter is
        // the only place in this class that raises MaxPowerLimitChanged.
        public virtual ushort MaxPower {
            get {
                return maxPower;
            }
            protected set {
                //Ignore 0 because there can be a race condition of flags being read before operating power limit.
                if (maxPower != value && value != 0) {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Unlike MaxPower, this setter and the MaxExternalLimit setter accept 0 as a real value,
        // and neither property is virtual.
        public ushort ReflectedPowerLimit {
            get {
                return reflectedPowerLimit;
            }
            protected set {
                if (reflectedPowerLimit != value) {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        public ushort MaxExternalLimit {
            get {
                return maxExternalLimit;
            }
            protected set {
                if (maxExternalLimit != value) {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        // The three pulse mode properties follow the same compare, store, then notify pattern;
        // each raises its own event.
        public virtual ushort PulseArcMode {
            get {
                return pulseArcMode;
            }
            protected set {
                if (pulseArcMode != value) {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        public virtual ushort PulseMasterSlaveMode {
            get {
                return pulseMasterSlaveMode;
            }
            protected set {
                if (pulseMasterSlaveMode != value) {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        public virtual ushort PulseMemoryMode {
            get {
                return pulseMemoryMode;
            }
            protected set {
                if (pulseMemoryMode != value) {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        // The new value is stored before the event fires, so handlers that read this property see
        // the updated mode.
        public virtual byte RegulationMode {
            get {
                return regulationMode;
            }
            protected set {
                if (regulationMode != value) {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        // This setter raises the same RegulationModeChanged event as RegulationMode, so a handler
        // cannot tell which of the two changed and should reread both.
        public virtual byte State0RegulationMode {
            get {
                return state0RegulationMode;
            }
            protected set {
                if (state0RegulationMode != value) {
                    state0RegulationMode = value;
                    // Shares the handler with RegulationMode; there is no separate event for the
                    // state 0 mode.
                    OnRegulationModeChanged();
                }
            }
        }

        // Events use plain EventArgs and carry no old or new value; subscribers read the property
        // after being notified.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Each raiser invokes its event synchronously on the thread that ran the setter, and does
        // nothing when there are no subscribers; derived classes can override these to add work
        // before or after notifying.
        protected virtual void OnMaxPowerLimitChanged() {
            MaxPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnReflectedPowerLimitChanged() {
            ReflectedPowerLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnMaxExternalLimitChanged() {
            MaxExternalLimitChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseArcModeChanged() {
            PulseArcModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMasterSlaveModeChanged() {
            PulseMasterSlaveModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMemoryModeChanged() {
            PulseMemoryModeChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnRegulationModeChanged() {
            RegulationModeChanged?.Invoke(this, EventArgs.Empty);
        }
        
        // Runs before the connection closes, and setting Cancel on the arguments stops the
        // disconnect.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e) {
            // Starts false so that the prompt stays hidden unless the read reports that RF is on.
            Boolean rfIsOn = false;
            // The prompt appears only when the read returns 0 and reports RF on; any nonzero
            // return skips the prompt and the disconnect goes ahead as if RF were off.
            if(GetOutputIsOn(ref rfIsOn) == 0 & rfIsOn) {
                // Three answers lead to three paths: Yes turns RF off and disconnects, No
                // disconnects and leaves RF running, and Cancel keeps the connection.
                DialogResult r = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Off() runs before the base handler, so the off command goes out while the
                // connection is still open; its result is not checked here.
                if(r == DialogResult.Yes)
                    Off();
                else if(r == DialogResult.Cancel) {
                    // Cancel returns early and skips the base handler, so none of its disconnect
                    // handling runs and the connection stays up.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached on Yes, on No, and when no prompt was shown, so the base class's own
            // disconnect handling always follows unless the user cancelled.
            base.Comm_Disconnecting(sender, e);
        }     
    }
}
