/*
 * Holds a group of generator settings (power limits, pulse arc, master/slave and memory modes, and
 * two regulation modes) as cached values that other code in this class assigns through protected
 * setters. Each setter compares the incoming value with the stored one and, only when it differs,
 * stores it and calls a matching protected virtual On...Changed method. That method raises the
 * public event with EventArgs.Empty if any handler is attached. Listeners get no payload and must
 * read the property back, and handlers run synchronously inside the setter before it returns.
 * MaxPower also ignores zero, and State0RegulationMode reports its changes through the same event
 * as RegulationMode.
 */
using System;

namespace VFP.Devices
{
    internal partial class Device_7434726_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPSyncInMultiplier,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostIPEMThermistor,
        Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        Forms.Technical.Thermistor.IAuxControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.ConfigFileEditor.IConfigFile
    {
        #region Properties

        // Maximum power setting as an unsigned 16-bit value (0 to 65535). Only this class or a
        // derived class can assign it. An override of this virtual property that replaces the
        // setter without calling the base setter would stop MaxPowerLimitChanged from being
        // raised.
        public virtual ushort MaxPower
        {
            get { return this.maxPower; }
            // Unlike the other setters here, a zero value is rejected: assigning 0 leaves the
            // previous value in place and raises nothing. If the stored value is 500, setting 500
            // does nothing, setting 0 does nothing, and setting 750 stores 750 and raises
            // MaxPowerLimitChanged once.
            protected set
            {
                // Both conditions must hold. The equality check suppresses redundant notifications
                // when the same value is written repeatedly, and the zero check means the property
                // can never go from a non-zero value back to zero through this setter.
                if (this.maxPower != value && value != 0)
                {
                    // The field is updated before the notification so that a handler reading
                    // MaxPower sees the new value rather than the old one.
                    this.maxPower = value;
                    this.OnMaxPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Reflected power limit
        /// </summary>
        private ushort reflectedPowerLimit;
        // Reflected power limit as an unsigned 16-bit value. Zero is accepted here, unlike
        // MaxPower, so the limit can be set to 0 and will raise ReflectedPowerLimitChanged if it
        // was non-zero before.
        public ushort ReflectedPowerLimit
        {
            get { return this.reflectedPowerLimit; }
            // Assigning the current value again is a no-op. Only a real change stores the value
            // and then raises the event, in that order.
            protected set
            {
                if (this.reflectedPowerLimit != value)
                {
                    this.reflectedPowerLimit = value;
                    this.OnReflectedPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Maximum external limit
        /// </summary>
        private ushort maxExternalLimit;
        // Maximum external limit as an unsigned 16-bit value, with the same change-only
        // notification pattern and no special handling of zero.
        public ushort MaxExternalLimit
        {
            get { return this.maxExternalLimit; }
            // Storing before calling OnMaxExternalLimitChanged keeps the property and any
            // handler's view of it consistent during the callback.
            protected set
            {
                if (this.maxExternalLimit != value)
                {
                    this.maxExternalLimit = value;
                    this.OnMaxExternalLimitChanged();
                }
            }
        }

        /// <summary>
        /// Arc management mode
        /// </summary>
        private ushort pulseArcMode;
        // Arc management mode for pulsing, kept as a raw 16-bit code. No range check is made, so
        // any ushort value is stored as given.
        public virtual ushort PulseArcMode
        {
            get { return this.pulseArcMode; }
            // Repeated writes of the same code raise nothing. Each distinct new code stores the
            // value and raises PulseArcModeChanged exactly once.
            protected set
            {
                if (this.pulseArcMode != value)
                {
                    this.pulseArcMode = value;
                    this.OnPulseArcModeChanged();
                }
            }
        }

        // Backing store for PulseMasterSlaveMode. It starts at 0 until the setter is first called
        // with a different value.
        private ushort pulseMasterSlaveMode;
        // Pulsing master/slave mode as a raw 16-bit code. It notifies through
        // PulseMasterSlaveModeChanged only when the code actually changes.
        public virtual ushort PulseMasterSlaveMode
        {
            get { return this.pulseMasterSlaveMode; }
            protected set
            {
                if (this.pulseMasterSlaveMode != value)
                {
                    this.pulseMasterSlaveMode = value;
                    this.OnPulseMasterSlaveModeChanged();
                }
            }
        }
        
        // Backing store for PulseMemoryMode. It starts at 0, so setting 0 on a fresh instance
        // raises no event.
        private ushort pulseMemoryMode;
        // Pulsing memory mode as a raw 16-bit code, following the same compare, store, then notify
        // sequence as the other settings.
        public virtual ushort PulseMemoryMode
        {
            get { return this.pulseMemoryMode; }
            protected set
            {
                if (this.pulseMemoryMode != value)
                {
                    this.pulseMemoryMode = value;
                    this.OnPulseMemoryModeChanged();
                }
            }
        }

        /// <summary>
        /// Regulation mode of the generator
        /// </summary>
        private byte regulationMode;
        // Regulation mode stored as a byte (0 to 255) without validation. Changes raise
        // RegulationModeChanged, an event shared with State0RegulationMode.
        public virtual byte RegulationMode
        {
            get { return this.regulationMode; }
            // Only a different value is stored and reported. Handlers run on the caller's thread
            // before this setter returns.
            protected set
            {
                if (this.regulationMode != value)
                {
                    this.regulationMode = value;
                    this.OnRegulationModeChanged();
                }
            }
        }

        // State 0 regulation mode, also a byte. It has no event of its own: a change here raises
        // RegulationModeChanged, the same event RegulationMode uses.
        public virtual byte State0RegulationMode
        {
            get { return this.state0RegulationMode; }
            protected set
            {
                // The comparison is against the state 0 value only, so changing this property
                // notifies even when RegulationMode is unchanged, and the reverse also holds.
                if (this.state0RegulationMode != value)
                {
                    this.state0RegulationMode = value;
                    // Because both regulation properties raise the same event with
                    // EventArgs.Empty, a handler cannot tell which one changed and should read
                    // both.
                    this.OnRegulationModeChanged();
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// <see cref="MaxPower"/> changed event
        /// </summary>
        public event EventHandler MaxPowerLimitChanged;

        /// <summary>
        /// <see cref="ReflectedPowerLimit"/> changed event
        /// </summary>
        public event EventHandler ReflectedPowerLimitChanged;

        /// <summary>
        /// <see cref="MaxExternalLimit"/> changed event
        /// </summary>
        public event EventHandler MaxExternalLimitChanged;

        /// <summary>
        /// <see cref="PulseArcMode"/> changed event
        /// </summary>
        public event EventHandler PulseArcModeChanged;

        /// <summary>
        /// <see cref="PulseMasterSlaveMode"/> changed event
        /// </summary>
        public event EventHandler PulseMasterSlaveModeChanged;

        /// <summary>
        /// <see cref="PulseMemoryMode"/> changed event
        /// </summary>
        public event EventHandler PulseMemoryModeChanged;

        /// <summary>
        /// <see cref="RegulationMode"/> changed event
        /// </summary>
        public event EventHandler RegulationModeChanged;

        #endregion

        #region Methods
        #region On...Changed

        /// <summary>
        /// Raises the <see cref="E:MaxPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxPowerLimitChanged()
        {
            // Skips raising when no handler is subscribed. Invoking the delegate with no
            // subscribers would throw.
            if (MaxPowerLimitChanged != null)
            {
                // The sender is this device instance and the arguments carry no data, so handlers
                // read MaxPower from the sender. Handlers run in subscription order,
                // synchronously.
                this.MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:ReflectedPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnReflectedPowerLimitChanged()
        {
            // The same subscriber check as the other raisers. A derived override that does not
            // call this base method stops ReflectedPowerLimitChanged from reaching subscribers.
            if (ReflectedPowerLimitChanged != null)
            {
                this.ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:MaxExternalLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxExternalLimitChanged()
        {
            // Only invoked from the MaxExternalLimit setter after the new value is stored, so
            // subscribers always observe the updated limit.
            if (MaxExternalLimitChanged != null)
            {
                this.MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:PulseArcModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseArcModeChanged()
        {
            // Raised only after PulseArcMode has changed value. Writing an identical arc mode
            // never reaches this method.
            if (PulseArcModeChanged != null)
            {
                this.PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:PulseMasterSlaveModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            // Invoked by the PulseMasterSlaveMode setter after storing a different code. The event
            // carries no old or new value.
            if (PulseMasterSlaveModeChanged != null)
            {
                this.PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:PulseMemoryModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseMemoryModeChanged()
        {
            // Invoked by the PulseMemoryMode setter after storing a different code. An exception
            // thrown by a handler propagates back out of that setter.
            if (PulseMemoryModeChanged != null)
            {
                this.PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:RegulationModeChanged"/> event.
        /// </summary>
        protected virtual void OnRegulationModeChanged()
        {
            // Called from both the RegulationMode and the State0RegulationMode setters, so
            // overriding it affects notifications for both properties.
            if (RegulationModeChanged != null)
            {
                // Subscribers are notified once per changed assignment, so setting both regulation
                // modes to new values raises this event twice.
                this.RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        #endregion
        #endregion
    }
}
