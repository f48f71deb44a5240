/*
 * Keeps cached generator limits and pulsing and regulation modes, and steps in when the connection
 * is about to close. Each cached value sits in a private field behind a property with a protected
 * setter. The setter stores a new value and then raises that property's change event through a
 * virtual On… method, so subscribers are told only about real changes. Before disconnecting, the
 * class checks whether RF output is on and asks the user whether to turn it off, go ahead anyway,
 * or cancel the disconnect.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;

using System.Drawing.Imaging;




using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using VFP;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IContinuousSweep,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IBuckLEM,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.SweepLog.ISweepLog,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton
    {
        // Backing fields for the properties below. Only writes made through the protected property
        // setters raise the matching change event, so assigning a field directly updates the value
        // without notifying any listener.
        private ushort reflectedPowerLimit;
        private ushort maxExternalLimit;
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // The two regulation fields are bytes while the pulse and limit fields are ushorts,
        // matching the types of the properties that expose them.
        private byte regulationMode;
        private byte state0RegulationMode;

        /// <summary>
        /// An event triggered when the data in <see cref="MaxPower"/> changes.
        /// </summary>
        public event EventHandler MaxPowerLimitChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="ReflectedPowerLimit"/> changes.
        /// </summary>
        public event EventHandler ReflectedPowerLimitChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="MaxExternalLimit"/> changes.
        /// </summary>
        public event EventHandler MaxExternalLimitChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="PulseArcMode"/> changes.
        /// </summary>
        public event EventHandler PulseArcModeChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="PulseMasterSlaveMode"/> changes.
        /// </summary>
        public event EventHandler PulseMasterSlaveModeChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="PulseMemoryMode"/> changes.
        /// </summary>
        public event EventHandler PulseMemoryModeChanged;

        /// <summary>
        /// An event triggered when the data in <see cref="RegulationMode"/> changes.
        /// </summary>
        public event EventHandler RegulationModeChanged;

        #region Intercepted Communication (Protected)

        /// <summary>
        /// Maximum power that the generator is capable of under its present
        /// configuration. Expressed in Watts.
        /// </summary>
        public virtual ushort MaxPower
        {
            // Returns the last value the setter accepted; the setter filters out zero, so this
            // never changes to zero through it.
            get => maxPower;

            // Protected, so only this class and derived types can update the cached maximum; other
            // code can only read it and listen for MaxPowerLimitChanged.
            protected set
            {
                // Both an unchanged value and zero are ignored. For example, with 3000 stored,
                // setting 0 or 3000 changes nothing and raises no event, while setting 2500 stores
                // 2500 and raises MaxPowerLimitChanged once.
                if ((maxPower != value) && (value != 0))
                {
                    // The field is written before the event is raised, so handlers that read
                    // MaxPower inside the callback see the new value.
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Maximum amount of reflected power that the generator will tolerate
        /// before protecting itself.
        /// </summary>
        public ushort ReflectedPowerLimit
        {
            // Returns the cached reflected power limit; unlike MaxPower, this value can be zero.
            get => reflectedPowerLimit;

            protected set
            {
                // Only an unchanged value is skipped here; zero is accepted. For example, going
                // from 200 to 0 stores 0 and raises ReflectedPowerLimitChanged.
                if (reflectedPowerLimit != value)
                {
                    // Stored first so ReflectedPowerLimitChanged handlers read the updated limit.
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        /// <summary>
        /// Maximum amount of power in Watts that the generator will deliver
        /// regardless of the configured setpoint.
        /// </summary>
        public ushort MaxExternalLimit
        {
            // Returns the cached external power ceiling in Watts.
            get => maxExternalLimit;

            protected set
            {
                // Same change-only rule as ReflectedPowerLimit: zero is stored, and repeating the
                // current value raises no event.
                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }

        /// <summary>
        /// Controls how the product performs internal recovery when Arc Management is enabled and
        /// an arc is detected.
        /// </summary>
        public virtual ushort PulseArcMode
        {
            // Returns the cached arc recovery mode as the raw ushort, with no mapping to named
            // modes in this class.
            get => pulseArcMode;

            protected set
            {
                // Raises PulseArcModeChanged only when the mode actually differs, so repeating the
                // same mode does not cause redundant UI refreshes.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }

        /// <summary>
        /// This value selects the external input source for pulsing mode configuration.
        /// </summary>
        public virtual ushort PulseMasterSlaveMode
        {
            // Returns the cached external input source selection for pulsing as a raw number.
            get => pulseMasterSlaveMode;

            protected set
            {
                // Change-only update, matching the other pulse mode properties.
                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }

        /// <summary>
        /// Controls the memory mode used by the pulsing operation.
        /// </summary>
        public virtual ushort PulseMemoryMode
        {
            // Returns the cached pulsing memory mode as a raw number.
            get => pulseMemoryMode;

            protected set
            {
                // Raises PulseMemoryModeChanged only on a real change, after the field is written.
                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }

        /// <summary>
        /// Selects power regulation for the current output state.
        /// </summary>
        public virtual byte RegulationMode
        {
            // Returns the cached regulation mode for the current output state.
            get => regulationMode;

            protected set
            {
                // Stores the new mode and raises RegulationModeChanged, the event also used by
                // State0RegulationMode.
                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        /// <summary>
        /// Reflects the power regulation mode for RF on State0.
        /// </summary>
        public virtual byte State0RegulationMode
        {
            // Returns the cached regulation mode for State0.
            get => state0RegulationMode;

            protected set
            {
                // Compares against the State0 field only, so this setter raises an event even when
                // RegulationMode holds the same number.
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    // Raises the same RegulationModeChanged event as RegulationMode, so a handler
                    // cannot tell which of the two changed and has to read both properties.
                    OnRegulationModeChanged();
                }
            }
        }

        #endregion

        /// <summary>
        /// Triggers the <see cref="MaxPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxPowerLimitChanged()
        {
            // With no subscribers the event is null and nothing happens. Because the method is
            // virtual, a derived override that skips the base call stops the event entirely.
            if (MaxPowerLimitChanged != null)
            {
                // Raised with this as sender and EventArgs.Empty, synchronously on the thread that
                // ran the setter, so the setter returns only after every handler has finished.
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="ReflectedPowerLimitChanged"/> event.
        /// </summary>
        protected virtual void OnReflectedPowerLimitChanged()
        {
            // Null when no one has subscribed, in which case the setter only updates the field.
            if (ReflectedPowerLimitChanged != null)
            {
                // Handlers run inline, before ReflectedPowerLimit's setter returns.
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="MaxExternalLimitChanged"/> event.
        /// </summary>
        protected virtual void OnMaxExternalLimitChanged()
        {
            // Same guard as the other On… methods: nothing is raised without subscribers.
            if (MaxExternalLimitChanged != null)
            {
                // No data is carried in the arguments; handlers read MaxExternalLimit for the new
                // value.
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="PulseArcModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseArcModeChanged()
        {
            // Guard against raising an event that has no subscribers.
            if (PulseArcModeChanged != null)
            {
                // Handlers read PulseArcMode to get the new mode.
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="PulseMasterSlaveModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            // Skipped when nothing has subscribed.
            if (PulseMasterSlaveModeChanged != null)
            {
                // Handlers read PulseMasterSlaveMode for the new selection.
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="PulseMemoryModeChanged"/> event.
        /// </summary>
        protected virtual void OnPulseMemoryModeChanged()
        {
            // Skipped when nothing has subscribed.
            if (PulseMemoryModeChanged != null)
            {
                // Handlers read PulseMemoryMode for the new value.
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Triggers the <see cref="RegulationModeChanged"/> event.
        /// </summary>
        protected virtual void OnRegulationModeChanged()
        {
            // Shared by both regulation mode setters, so overriding this affects notifications for
            // RegulationMode and State0RegulationMode alike.
            if (RegulationModeChanged != null)
            {
                // Handlers receive no hint of which regulation property changed.
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        #region Overrides

        /// <summary>
        /// Handles the <see cref="CommDevice.Disconnecting"/> event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Additional event data.</param>
        protected override void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            // Starts as false so the flag has a defined value if the query does not set it.
            bool on = false;
            // The prompt appears only when the output query returns RSP_OK and reports RF on. If
            // the query fails, or RF is off, the user is not asked and the disconnect goes ahead.
            if ((GetOutputIsOn(ref on) == Response.RSP_OK) && on)
            {
                // Three possible outcomes: Yes turns RF off and then disconnects, No disconnects
                // with RF left on, and Cancel keeps the connection.
                switch (AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None))
                {
                    // Off() runs before base handling, so the command goes out while the
                    // connection is still open.
                    case DialogResult.Yes:
                        Off();
                        // After Off() control falls through to the base handler, and the
                        // disconnect continues.
                        break;
                    // The No answer has no case, so it reaches the base call without any action on
                    // the output.
                    case DialogResult.Cancel:
                        // Setting Cancel asks the caller to abort the disconnect.
                        e.Cancel = true;
                        // Returning here skips the base handler, so nothing it does runs when the
                        // user cancels.
                        return;
                }
            }
            // Reached after Yes, after No, or when no prompt was shown; the base class then
            // carries out its own disconnect handling with the same arguments.
            base.Comm_Disconnecting(sender, e);
        }

        #endregion
    }
}
