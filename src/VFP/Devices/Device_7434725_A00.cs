/*
 * A device class that caches several power limits and pulsing and regulation modes, and reports
 * each change through its own event. It also implements a long list of capability interfaces. Each
 * setter is protected. It stores a value and raises the matching event only when the new value
 * differs from the cached one. All events use the same null-checked On* raise pattern. When the
 * communication link starts to disconnect, the class checks the OutputOn snapshot. If the output
 * is known to be on, it asks the user whether to switch RF off first or to cancel the disconnect.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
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
using VFP.Forms.Configuration.ConfigFile;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434725_A00 : VFP.Devices.AEDevice, 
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
        IGeneratorReadings,
        IFaultsWarnings,
        IFenneRo,
        IProcessStatus,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, 
        IFrequencyStepGain, 
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPulseMeasurementDelays,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IWatchdog,
        IIMDControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IReflectedPowerTimer,
        IRealTimeClock,
        IDualPulsingParamConsolidated,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        ISyncTech,
        IReflectionCoefficient,
        IPINEdit,
        IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCRailVoltage,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IUserCardADC,
        IBuckADC,
        IBuckADC25,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IMeasurementDelayTimeDualPulsing,
        IDCFaultLog,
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
        IConfigFile,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IResetStatistics,
        ISmithChart,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLogDualPulsing,
        ITuningLog,
        IDeviceConfig,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Backing field for ReflectedPowerLimit. Assigning it directly skips
        // ReflectedPowerLimitChanged, so updates that listeners must see go through the property
        // setter.
        private UInt16 reflectedPowerLimit;
        /// <summary>
        /// Reflected power limit
        /// </summary>
        public UInt16 ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            // Protected, so only this class and derived classes can change the cached limit.
            // Outside code can only read it and subscribe to the change event.
            protected set
            {
                // Assigning the value already held does nothing, so handlers run once per real
                // change and not on every repeated assignment of the same number.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    // Raised after the field is written, so a handler that reads
                    // ReflectedPowerLimit sees the new value and not the old one.
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Backing field for MaxExternalLimit, in watts like the property. Writing it directly
        // bypasses MaxExternalLimitChanged.
        private UInt16 maxExternalLimit;
        /// <summary>
        /// Max external limit as defined by device dimensioned in native units (Watt)
        /// </summary>
        public UInt16 MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {
                // Same change-only guard as the other limits. Setting 0 is accepted here, unlike
                // MaxPower, which ignores zero.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    // Fired after the store, so subscribers reading MaxExternalLimit get the
                    // updated value.
                    OnMaxExternalLimitChanged();
                }
            }
        }

        // Backing field for PulseArcMode. The property is virtual, so a derived class may override
        // it and then decide itself whether to use this field.
        private UInt16 pulseArcMode;
        /// <summary>
        /// Pulsing ARC Mode
        /// </summary>
        public virtual UInt16 PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                // Equal values are ignored, so PulseArcModeChanged fires only when the mode
                // actually moves.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        // Backing field for PulseMasterSlaveMode. The raw UInt16 is kept as is, and the class
        // gives no meaning to its values.
        private UInt16 pulseMasterSlaveMode;
        /// <summary>
        /// Master/Slave mode
        /// </summary>
        public virtual UInt16 PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {
                // Change-only guard. Repeating the current master/slave value raises nothing.
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        // Backing field for PulseMemoryMode, written through the protected setter so
        // PulseMemoryModeChanged stays in step with it.
        private UInt16 pulseMemoryMode;
        /// <summary>
        /// Pulsing memory mode
        /// </summary>
        public virtual UInt16 PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {
                // Guard against redundant notifications. The event fires only on a differing
                // value.
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        // Backing field for RegulationMode, stored as a byte.
        private byte regulationMode;
        /// <summary>
        /// Regulation mode
        /// </summary>
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {
                // Only a real change updates the field and notifies, so handlers can rely on each
                // event meaning a new mode.
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Backing field for the state 0 regulation mode, kept apart from RegulationMode but
        // sharing its change event.
        private byte state0RegulationMode;
        /// <summary>
        /// State 0 regulation mode
        /// </summary>
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {
                // Compared against its own field, so a change here is detected even if
                // RegulationMode is unchanged.
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    // Raises RegulationModeChanged, the same event as RegulationMode. There is no
                    // separate state 0 event, so a handler has to re-read both properties to know
                    // which one changed.
                    OnRegulationModeChanged();
                }
            }
        }

        /// <summary>
        /// Max power as defined by device dimensioned in native units (Watt)
        /// </summary>
        public virtual UInt16 MaxPower
        {
            // Returns maxPower, the cached maximum in watts.
            get { return maxPower; }
            protected set
            {
                // Zero is rejected along with unchanged values. For example, with 5000 cached,
                // setting 0 leaves 5000 and raises nothing. Setting 3000 stores 3000 and raises
                // MaxPowerLimitChanged.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    // Called only after a nonzero, differing value has been stored, so listeners
                    // never see MaxPower drop to 0 through this setter.
                    OnMaxPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Occurs when the value of the MaxPower property changes.
        /// </summary>
        public event EventHandler MaxPowerLimitChanged;
        /// <summary>
        /// Occurs when the value of the Reflected Power Limit property changes.
        /// </summary>
        public event EventHandler ReflectedPowerLimitChanged;
        /// <summary>
        /// Occurs when the value of the Max External Limit property changes.
        /// </summary>
        public event EventHandler MaxExternalLimitChanged;
        /// <summary>
        /// Occurs when the value of PulseArcMode property changes
        /// </summary>
        public event EventHandler PulseArcModeChanged;
        /// <summary>
        /// Occurs when the value of PulseMasterSlave property changes
        /// </summary>
        public event EventHandler PulseMasterSlaveModeChanged;
        /// <summary>
        /// Occurs when the value of PulseMemoryMode property changes
        /// </summary>
        public event EventHandler PulseMemoryModeChanged;
        /// <summary>
        /// Occurs when the value of the RegulationMode property changes.
        /// </summary>
        public event EventHandler RegulationModeChanged;

        /// <summary>
        /// Raises the <see cref="MaxPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxPowerLimitChanged()
        {
            // With no subscribers the event delegate is null, and invoking it would throw a
            // NullReferenceException. The check skips the call in that case. The method is
            // protected virtual, so a derived override that does not call base suppresses the
            // event.
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="ReflectedPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnReflectedPowerLimitChanged()
        {
            // Same null check. ReflectedPowerLimitChanged is raised only if at least one handler
            // is attached, and handlers get EventArgs.Empty, so they must read the property for
            // the value.
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="MaxExternalLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxExternalLimitChanged()
        {
            // Null-checked raise for MaxExternalLimitChanged. The sender is this device, so a
            // handler shared by several devices can tell them apart.
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="PulseArcModeChanged"/> event
        /// </summary>
        protected virtual void OnPulseArcModeChanged()
        {
            // Null-checked raise for PulseArcModeChanged. No value travels with the event, so
            // handlers read PulseArcMode.
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="PulseMasterSlaveModeChanged"/> event
        /// </summary>
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            // Null-checked raise for PulseMasterSlaveModeChanged, following the same pattern as
            // the other On* methods.
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="PulseMemoryModeChanged"/> event
        /// </summary>
        protected virtual void OnPulseMemoryModeChanged()
        {
            // Null-checked raise for PulseMemoryModeChanged. A derived override can add work
            // before or after calling base.
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="RegulationModeChanged"/> event.
        /// </summary>
        protected virtual void OnRegulationModeChanged()
        {
            // Reached from both RegulationMode and State0RegulationMode setters, so handlers fire
            // for a change in either one.
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        // Runs when the communication link is about to disconnect. Setting e.Cancel stops the
        // disconnect, and calling base lets it go on.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompts only when the snapshot holds OutputOn and its first byte is nonzero. If the
            // key is missing or the byte is 0, the code goes straight to the base handler with no
            // question and no Off call.
            if (Snapshot.ContainsKey(SnapshotVars.OutputOn) && Snapshot[SnapshotVars.OutputOn][0] != 0) //when in doubt only turn off if we explicitly know
            {
                // Yes turns RF off and then continues the disconnect. No continues with RF left as
                // it is. Cancel aborts. Any other result falls through to the base handler like
                // No.
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Off runs before base.Comm_Disconnecting, so the turn-off request is made before
                // the base disconnect handling runs.
                if (result == DialogResult.Yes)
                    Off();
                else if (result == DialogResult.Cancel)
                {
                    // Cancel is set and the method returns early, so the base handler never runs
                    // and the connection stays open.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached for Yes, No, or when no prompt was shown. Leaving out this call would stop
            // the base disconnect logic from running in any of those cases.
            base.Comm_Disconnecting(sender, e); //now disconnect
        }

    }
}
