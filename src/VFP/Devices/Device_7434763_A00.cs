/*
 * Keeps a device's cached copy of several generator settings (maximum power, reflected power
 * limit, external limit, pulse arc, master/slave and memory modes, and two regulation modes) and
 * announces changes to them. Each value sits in a private field behind a public getter and a
 * protected setter; the setter compares the incoming value with the cached one and raises a
 * matching change event only when it differs, so subscribers are not flooded by repeated identical
 * readings. Every event is raised synchronously after the field is updated, so a handler that
 * reads the property sees the new value. When the connection is about to close, the override asks
 * the user whether to switch RF off first and can cancel the disconnect.
 */
namespace VFP.Devices
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using VFP.Forms;

    internal partial class Device_7434763_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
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
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipeOperation,
        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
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
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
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
        #region Variables

        // Backing fields for the properties below; each holds the last value accepted by its
        // setter and is zero until something assigns it.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // The two regulation modes are bytes while the limits and pulse modes are ushorts, so
        // callers passing wider values must narrow them first.
        private byte regulationMode;
        private byte state0RegulationMode;

        #endregion

        #region Properties

        // Maximum power limit as last set; overridable by derived device classes.
        public virtual ushort MaxPower
        {
            get
            {
                return this.maxPower;
            }

            // Zero is treated as "no value" and ignored, as is the current value. Example: cached
            // 500, setting 0 leaves 500 and raises nothing; setting 600 stores 600 and raises
            // MaxPowerLimitChanged once.
            protected set
            {
                if ((this.maxPower != value) && (value != 0))
                {
                    this.maxPower = value;
                    this.OnMaxPowerLimitChanged();
                }
            }
        }

        // Reflected power limit as last set.
        public ushort ReflectedPowerLimit
        {
            get
            {
                return this.reflectedPowerLimit;
            }

            // Unlike MaxPower, zero is accepted here: cached 300, setting 0 stores 0 and raises
            // ReflectedPowerLimitChanged. Setting the same value again raises nothing.
            protected set
            {
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }

        // External power limit as last set; not virtual, so derived classes cannot replace its
        // accessors.
        public ushort MaxExternalLimit
        {
            get { return this.maxExternalLimit; }
            // Same change-only rule as the other setters; zero is a valid stored value.
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        // Pulse arc mode code; overridable by derived device classes.
        public virtual ushort PulseArcMode
        {
            get
            {
                return this.pulseArcMode;
            }

            // Raises PulseArcModeChanged only when the stored code actually changes.
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }

        // Pulse master/slave mode code; overridable by derived device classes.
        public virtual ushort PulseMasterSlaveMode
        {
            get
            {
                return this.pulseMasterSlaveMode;
            }

            // Raises PulseMasterSlaveModeChanged only when the stored code actually changes.
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }

        // Pulse memory mode code; overridable by derived device classes.
        public virtual ushort PulseMemoryMode
        {
            get
            {
                return this.pulseMemoryMode;
            }

            // Raises PulseMemoryModeChanged only when the stored code actually changes.
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        // Regulation mode code; overridable by derived device classes.
        public virtual byte RegulationMode
        {
            get
            {
                return this.regulationMode;
            }

            // Raises RegulationModeChanged only when the stored code actually changes.
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        // Regulation mode for state 0, stored separately from RegulationMode.
        public virtual byte State0RegulationMode
        {
            get
            {
                return this.state0RegulationMode;
            }

            // Raises the same RegulationModeChanged event as RegulationMode, so one event covers
            // both values; a handler cannot tell which one changed and must read both properties.
            protected set
            {
                if (this.state0RegulationMode != value)
                {
                    this.state0RegulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        #endregion

        #region Events

        // The events carry no payload beyond the sender; handlers read the corresponding property
        // to get the new value.
        public event EventHandler MaxPowerLimitChanged;

        public event EventHandler ReflectedPowerLimitChanged;

        public event EventHandler MaxExternalLimitChanged;

        public event EventHandler PulseArcModeChanged;

        public event EventHandler PulseMasterSlaveModeChanged;

        // No separate event exists for State0RegulationMode; its changes arrive through
        // RegulationModeChanged.
        public event EventHandler PulseMemoryModeChanged;

        public event EventHandler RegulationModeChanged;

        #endregion

        #region Event Handling Methods

        // Raises MaxPowerLimitChanged with this instance as sender; the null check skips the call
        // when no handler is attached, which would otherwise throw.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (this.MaxPowerLimitChanged != null)
            {
                this.MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Raises ReflectedPowerLimitChanged the same way, doing nothing when there are no
        // subscribers.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (this.ReflectedPowerLimitChanged != null)
            {
                this.ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Raises MaxExternalLimitChanged the same way, doing nothing when there are no
        // subscribers.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (this.MaxExternalLimitChanged != null)
            {
                this.MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        // Raises PulseArcModeChanged the same way, doing nothing when there are no subscribers.
        protected virtual void OnPulseArcModeChanged()
        {
            if (this.PulseArcModeChanged != null)
            {
                this.PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        // Raises PulseMasterSlaveModeChanged the same way, doing nothing when there are no
        // subscribers.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (this.PulseMasterSlaveModeChanged != null)
            {
                this.PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        // Raises PulseMemoryModeChanged the same way, doing nothing when there are no subscribers.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (this.PulseMemoryModeChanged != null)
            {
                this.PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Called from both regulation mode setters; overriding it changes the notification for
        // both.
        protected virtual void OnRegulationModeChanged()
        {
            if (this.RegulationModeChanged != null)
            {
                this.RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs before the base disconnect handling and may cancel the disconnect through e.Cancel;
        // the base handler runs only if the disconnect goes ahead.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Starts as false so that, if the output state query does not set it, the code assumes
            // RF is off.
            bool b = false;

            // The prompt appears only when GetOutputIsOn returns zero and reports the output as
            // on; with any other return code no question is asked and disconnecting proceeds.
            if ((this.GetOutputIsOn(ref b) == 0) && b)
            {
                // Yes, No and Cancel map to three outcomes: switch off then disconnect, disconnect
                // leaving RF on, or stay connected.
                DialogResult dr = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (dr == DialogResult.Yes)
                {
                    // Off is called before base.Comm_Disconnecting, so the off request goes out
                    // while the connection is still open.
                    this.Off();
                }
                else if (dr == DialogResult.Cancel)
                {
                    // Setting Cancel and returning skips the base handler entirely, so the
                    // connection stays open and no base disconnect logic runs.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after Yes, after No, and whenever RF was not reported on, so the base
            // handling runs in every case except Cancel.
            base.Comm_Disconnecting(sender, e);
        }

        #endregion
    }
}
