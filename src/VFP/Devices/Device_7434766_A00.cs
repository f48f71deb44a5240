/*
 * Holds change-notified copies of a device's power limits, pulse modes and regulation modes, and
 * asks the user about live RF output before a disconnect goes ahead. Each property setter stores a
 * new value only when it differs from the current one, then calls a protected virtual raiser. That
 * raiser fires the matching event with EventArgs.Empty, or does nothing when there are no
 * subscribers. The setters are protected, so only this type or a derived type can change the
 * values, while any holder of the interfaces can read them and subscribe. The disconnect override
 * checks whether RF output is on, lets the user turn it off, go ahead or cancel, and passes to the
 * base handler unless the user cancelled.
 */
using System;
using System.ComponentModel;
using VFP.Forms;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

namespace VFP.Devices
{
    internal partial class Device_7434766_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
        VFP.Forms.Configuration.General.IStateControlMethodOverride,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region IPowerSetpoint and ICurrentSetpoint fields (duplicates of inaccessible base class fields)

        // These backing fields should be written only through their property setters, because a
        // direct assignment changes the value without raising the change event that subscribers
        // rely on to refresh.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // The two regulation-mode fields are bytes, while the limits and pulse modes above are
        // ushorts, so their properties and interfaces use different widths.
        private byte regulationMode;
        private byte state0RegulationMode;

        #endregion


        #region IPowerSetpoint and ICurrentSetpoint properties (duplicates of inaccessible base class properties)

        // A virtual property, so a derived type can replace both the read and the guarded write
        // that raises MaxPowerLimitChanged.
        public virtual ushort MaxPower
        {
            get
            {
                return this.maxPower;
            }
            protected set
            {
                // Both unchanged and zero values are dropped with no event. Worked example: with
                // maxPower at 1000, setting 0 keeps 1000 and raises nothing, while setting 1500
                // stores 1500 and raises MaxPowerLimitChanged once. Once the value is nonzero,
                // this setter can never bring it back to zero.
                if (this.maxPower != value && value != 0)
                {
                    this.maxPower = value;
                    // The event fires after the assignment, so handlers that read MaxPower inside
                    // the event see the new value.
                    this.OnMaxPowerLimitChanged();
                }
            }
        }


        // Used by IPowerSetpoint and IFrequencySetpoint:
        public ushort ReflectedPowerLimit
        {
            get
            {
                return this.reflectedPowerLimit;
            }
            // Unlike MaxPower, zero is accepted here; only a value equal to the current one is
            // skipped, which avoids redundant ReflectedPowerLimitChanged events.
            protected set
            {
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }

        // Used by IPowerSetpoint and IFrequencySetpoint:
        public ushort MaxExternalLimit
        {
            get
            {
                return this.maxExternalLimit;
            }
            // Same equality guard as ReflectedPowerLimit: any new value, zero included, is stored
            // and then announced through MaxExternalLimitChanged.
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        // Used by IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing and IPulsingMode:
        public virtual ushort PulseArcMode
        {
            get
            {
                return this.pulseArcMode;
            }
            // Because the property is virtual, an override can change this guard-then-raise
            // sequence; OnPulseArcModeChanged is itself virtual and can be overridden separately.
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
            // Writing the same master/slave mode twice raises PulseMasterSlaveModeChanged only on
            // the first write that actually changes the stored value.
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }

        // Used by IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing and IPulsingMode:
        public virtual ushort PulseMemoryMode
        {
            get
            {
                return this.pulseMemoryMode;
            }
            // Follows the same compare, assign, then raise order as the other pulse-mode setters,
            // so PulseMemoryModeChanged handlers always read the updated value.
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        // Used by IPowerMode, IFrequencyModeMultiLevelPulsing, IFrequencyModeMemory, IFrequencyModeMemoryAutoStability and IFrequencyModeAutoStability
        public virtual byte RegulationMode
        {
            get
            {
                return this.regulationMode;
            }
            // A change here raises RegulationModeChanged, the same event that State0RegulationMode
            // raises.
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        public virtual byte State0RegulationMode
        {
            get
            {
                return this.state0RegulationMode;
            }
            // This setter raises RegulationModeChanged rather than an event of its own.
            // Subscribers therefore cannot tell which of the two regulation modes changed, and
            // must re-read both RegulationMode and State0RegulationMode when the event fires.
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


        #region IPowerSetpoint and ICurrentSetpoint events (duplicates of inaccessible base class events)

        // Each event is raised only by its matching On...Changed method below, and only after the
        // backing field already holds the new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        // Shared by the RegulationMode and State0RegulationMode setters; there is no separate
        // event for the state-0 mode.
        public event EventHandler RegulationModeChanged;

        #endregion


        #region IPowerSetpoint and ICurrentSetpoint event raisers (duplicates of inaccessible base class event raisers)

        // The null check means that with no subscribers the call does nothing. Otherwise the
        // handlers run synchronously on the thread that called the property setter, with this
        // object as sender.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (this.MaxPowerLimitChanged != null)
            {
                this.MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the ReflectedPowerLimit setter, after a real change of value.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (this.ReflectedPowerLimitChanged != null)
            {
                this.ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the MaxExternalLimit setter, after a real change of value.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (this.MaxExternalLimitChanged != null)
            {
                this.MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        // Virtual, so a derived type can add work around the notification; calling base keeps the
        // PulseArcModeChanged event firing.
        protected virtual void OnPulseArcModeChanged()
        {
            if (this.PulseArcModeChanged != null)
            {
                this.PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the PulseMasterSlaveMode setter, after a real change of value.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (this.PulseMasterSlaveModeChanged != null)
            {
                this.PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the PulseMemoryMode setter, after a real change of value.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (this.PulseMemoryModeChanged != null)
            {
                this.PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Both regulation-mode setters route through this one raiser, so overriding it affects
        // notifications for both values.
        protected virtual void OnRegulationModeChanged()
        {
            if (this.RegulationModeChanged != null)
            {
                this.RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Method Overrides

        // Runs while the communication link is about to close. Setting e.Cancel to true and
        // returning keeps the link open; any other path ends in the base handler.
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // IsOn starts false, so if GetOutputIsOn leaves it untouched, the code behaves as if
            // RF were off.
            bool IsOn = false;

            // The prompt appears only when GetOutputIsOn returns 0 and reports the output on. Any
            // nonzero return skips the question and goes straight to the base disconnect handling.
            if (this.GetOutputIsOn(ref IsOn) == 0 && IsOn)
            {
                // RF is on, ask to turn off:
                System.Windows.Forms.DialogResult result =
                    AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
                    MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);

                // Yes turns RF off and then disconnects, No disconnects with RF left on, and
                // Cancel stops the disconnect. Any other dialog result falls through like No.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // The return value of Off() is not examined, so the disconnect continues
                    // whatever it reports.
                    this.Off();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Don't disconnect:
                    e.Cancel = true;
                    // Returning here skips base.Comm_Disconnecting, so none of the base disconnect
                    // handling runs for a cancelled request.
                    return;
                }
            }

            // Reached when RF is off, when the output query returned nonzero, or when the user
            // answered Yes or No, so the base handler can carry on with the disconnect.
            base.Comm_Disconnecting(sender, e);
        }

        #endregion

    }
}
