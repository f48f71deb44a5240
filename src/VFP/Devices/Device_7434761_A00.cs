/*
 * Holds device limits and operating modes (power, current, external and reflected limits, pulsing,
 * regulation and phase-angle reading modes) behind the form interfaces this class implements, and
 * raises a change event for each so forms can refresh. Each limit or mode other than the
 * phase-angle reading mode has a protected setter that compares before storing, so writing the
 * same value again stores nothing and raises no event; two of the limits also refuse zero. The
 * On...Changed methods are the only places that raise these events, and each setter calls its
 * method after the field has been updated, so handlers read the new value. The disconnect handler
 * asks whether to turn RF off before the connection closes, and can cancel the disconnect.
 */
using System;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00: AEDevice, 
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IPhaseAngleMode,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,     
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,       
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
        VFP.Forms.Technical.Measurement.IPhaseAngleFET,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,    
        VFP.Forms.Technical.DMA.IDCSectionFPGA,      
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun

    {
        // Backing field for ReflectedPowerLimit; writing it directly skips
        // ReflectedPowerLimitChanged, so assign through the property to keep subscribers current.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // Regulation mode and the state-0 regulation mode below are stored apart but both report
        // changes through the single RegulationModeChanged event.
        private byte regulationMode;
        private byte state0RegulationMode;
        // Virtual, so a derived device can replace how the limit is read or stored; the base
        // setter below keeps the equality and zero checks.
        public virtual ushort MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                // Zero is treated as no value and ignored, so a zero reading never clears a known
                // limit: with 1500 stored, setting 0 keeps 1500 and raises nothing, while setting
                // 2000 stores it and raises MaxPowerLimitChanged once.
                if (maxPower != value && value != 0)
                {
                    // The field is updated before the event is raised so handlers that read
                    // MaxPower see the new limit.
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Unlike MaxPower, zero is accepted here, so a zero value does replace the stored
        // reflected power limit and raises the event.
        public ushort ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                // Only a different value is stored and announced, so repeated writes of an
                // unchanged value cause no event traffic.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Zero is accepted as a valid external limit; only an unchanged value is skipped.
        public ushort MaxExternalLimit
        {
            get
            {
                return maxExternalLimit;
            }
            protected set
            {
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        // Held as uint rather than ushort like the power limits, so values above 65535 can be
        // stored.
        public uint MaxCurrentLimit
        {
            get
            {
                return maxCurrentLimit;
            }
            protected set
            {
                // Same rule as MaxPower: zero is ignored and leaves the previous current limit in
                // place with no event.
                if (maxCurrentLimit != value && value != 0)
                {
                    maxCurrentLimit = value;
                    OnMaxCurrentLimitChanged();
                }
            }
        }
        // Virtual, so a derived device can change how the pulse arc mode is read or stored; the
        // base setter raises PulseArcModeChanged only when the value differs.
        public virtual ushort PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }
            protected set
            {
                // Skips equal values so setting the same mode again raises no PulseArcModeChanged
                // event.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        // Virtual like the other pulse modes; the setter stores and announces a new value only
        // when it differs from the current one.
        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return pulseMasterSlaveMode;
            }
            protected set
            {
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        // Same pattern for the pulse memory mode: stored and announced only when the value
        // differs.
        public virtual ushort PulseMemoryMode
        {
            get
            {
                return pulseMemoryMode;
            }
            protected set
            {
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        // Reports through RegulationModeChanged, the same event used by State0RegulationMode.
        public virtual byte RegulationMode
        {
            get
            {
                return regulationMode;
            }
            protected set
            {
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        // Raises RegulationModeChanged rather than an event of its own, so a handler cannot tell
        // which of the two regulation modes changed and has to read both.
        public virtual byte State0RegulationMode
        {
            get
            {
                return state0RegulationMode;
            }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    // Shares the regulation-mode notification; overriding OnRegulationModeChanged
                    // affects changes to either property.
                    OnRegulationModeChanged();
                }
            }
        }
        // Unlike the members above, the setter is public and has no equality check, so every
        // assignment raises PhaseAngleReadingModeChanged, even when the value is the same.
        public VFP.Forms.Main.Input.PhaseAngleMode PhaseAngleReadingMode
        {
            get { return phaseAngleReadingMode; }
            set
            {
                phaseAngleReadingMode = value;
                OnPhaseAngleReadingModeChanged();
            }
        }
        // Each event is raised with this device as sender and EventArgs.Empty, so handlers learn
        // only that something changed and must read the property for its value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler MaxCurrentLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;
        public event EventHandler PhaseAngleReadingModeChanged;

        // Virtual raise methods let a derived device add work on a change; an override that does
        // not call the base method stops the event reaching subscribers.
        protected virtual void OnMaxPowerLimitChanged()
        {
            // Checks for subscribers first so that invoking with none attached does not throw; all
            // the raise methods below, up to the regulation-mode one, follow the same pattern.
            if (MaxPowerLimitChanged != null) { MaxPowerLimitChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null) { ReflectedPowerLimitChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null) { MaxExternalLimitChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnMaxCurrentLimitChanged()
        {
            if (MaxCurrentLimitChanged != null) { MaxCurrentLimitChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null) { PulseArcModeChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null) { PulseMasterSlaveModeChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null) { PulseMemoryModeChanged.Invoke(this, EventArgs.Empty); }
        }
        // Called from both regulation-mode setters, so it runs once for each actual change to
        // either value.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null) { RegulationModeChanged.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnPhaseAngleReadingModeChanged()
        {
            // The null-conditional invoke does the same subscriber check as the other raise
            // methods in one statement.
            PhaseAngleReadingModeChanged?.Invoke(this, EventArgs.Empty);
        }
        // Runs when the connection is about to close; by setting e.Cancel it can stop the
        // disconnect, and the base handler is skipped in that case.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool outputIsOn = false;
            // Prompts only when the output state was read and it is on; if GetOutputIsOn returns
            // anything but 0, or the output is off, the disconnect goes ahead without asking.
            if (GetOutputIsOn(ref outputIsOn) == 0 && outputIsOn)
            {
                // Yes turns RF off and then disconnects, No disconnects with RF left on, and
                // Cancel keeps the connection open.
                System.Windows.Forms.DialogResult result = VFP.Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", VFP.Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
                // Off is called while the connection is still open, since the base disconnect
                // handler has not run yet.
                if (result == System.Windows.Forms.DialogResult.Yes) { Off(); }
                else if (result == System.Windows.Forms.DialogResult.Cancel) { e.Cancel = true; return; }
            }
            // Reached for Yes, No, or when no prompt was shown, so the base disconnect steps run
            // in every case except Cancel.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
