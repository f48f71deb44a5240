/*
 * Holds this device's cached power limits, pulse modes and regulation modes, and tells listeners
 * when any of them changes. Each property setter stores a new value only when it differs from the
 * stored one, then calls a matching On...Changed method that raises the public event. The setters
 * are protected, so only this class or a derived one can change the values, while anything holding
 * the device can read them and subscribe. RegulationMode and State0RegulationMode share one event.
 * A disconnect handler also asks the user whether to turn RF off before the link is dropped, or to
 * cancel the disconnect.
 */
namespace VFP.Devices
{
    using System;
    using System.Threading;

    using System.ComponentModel;
    using System.Windows.Forms;
    using VFP.Forms;

    internal partial class Device_7434760_A00 : AEDevice,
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
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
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
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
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
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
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
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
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
        #region Fields

        // Backing store for ReflectedPowerLimit. The field itself gives no notice, so a value
        // written here directly, rather than through the property, changes the limit without
        // raising ReflectedPowerLimitChanged.
        private ushort reflectedPowerLimit;
        // Backing store for MaxExternalLimit. Write it through the property so that
        // MaxExternalLimitChanged fires.
        private ushort maxExternalLimit;
        // Pulse arc, master/slave and memory mode values, each kept as a raw ushort and each
        // paired with its own property and change event below.
        private ushort pulseArcMode;
        private ushort pulseMasterSlaveMode;
        private ushort pulseMemoryMode;
        // Regulation mode as a raw byte. It raises the same event as state0RegulationMode, so a
        // listener must read both properties to learn which one changed.
        private byte regulationMode;
        // Regulation mode for state 0, kept apart from regulationMode but reported through
        // RegulationModeChanged as well.
        private byte state0RegulationMode;
        #endregion

        #region Properties

        // Virtual, so a derived device can change how the limit is read or stored. The backing
        // field maxPower is read and written directly here.
        public virtual ushort MaxPower
        {
            get { return maxPower; }
            protected set
            {
                // A zero is ignored as well as an unchanged value. For example, with maxPower at
                // 1000, setting 0 leaves it at 1000 and raises nothing, while setting 1500 stores
                // 1500 and raises MaxPowerLimitChanged once. So this property can never be set
                // back to zero through the setter.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    // Raised only after the field is stored, so a handler that reads MaxPower sees
                    // the new value.
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Unlike MaxPower, this setter accepts zero, so a limit of 0 is stored and reported like
        // any other value.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {

                // The equality check stops repeated writes of the same value from raising the
                // event again. If a value of 300 is written twice in a row, only the first write
                // notifies listeners.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Same change-only pattern as ReflectedPowerLimit. Zero is a valid stored value here.
        public ushort MaxExternalLimit
        {
            get { return maxExternalLimit; }
            protected set
            {

                if (maxExternalLimit != value)
                {
                    maxExternalLimit = value;
                    OnMaxExternalLimitChanged();
                }
            }
        }
        // Virtual, so a derived device may override the getter or setter. An override that skips
        // the base setter also skips the event.
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {

                // An unchanged value returns without raising PulseArcModeChanged.
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        // Stores the pulse master/slave setting and raises PulseMasterSlaveModeChanged only when
        // the value actually differs.
        public virtual ushort PulseMasterSlaveMode
        {
            get { return pulseMasterSlaveMode; }
            protected set
            {

                if (pulseMasterSlaveMode != value)
                {
                    pulseMasterSlaveMode = value;
                    OnPulseMasterSlaveModeChanged();
                }
            }
        }
        // Stores the pulse memory mode and raises PulseMemoryModeChanged only on a real change.
        public virtual ushort PulseMemoryMode
        {
            get { return pulseMemoryMode; }
            protected set
            {

                if (pulseMemoryMode != value)
                {
                    pulseMemoryMode = value;
                    OnPulseMemoryModeChanged();
                }
            }
        }
        // Byte-sized, unlike the ushort pulse modes. Raises RegulationModeChanged when the value
        // differs.
        public virtual byte RegulationMode
        {
            get { return regulationMode; }
            protected set
            {

                if (regulationMode != value)
                {
                    regulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }
        // Changes here raise the same RegulationModeChanged event as RegulationMode, not an event
        // of their own.
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {

                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    // This calls the shared regulation-mode notifier, so subscribers to
                    // RegulationModeChanged hear about state 0 changes too.
                    OnRegulationModeChanged();
                }
            }
        }
        #endregion

        #region Event Handling

        /// <summary>Raised by a change to the MaxPower property.</summary>
        public event EventHandler MaxPowerLimitChanged;
        /// <summary>Raised by a change to the ReflectedPowerLimit property.</summary>
        public event EventHandler ReflectedPowerLimitChanged;
        /// <summary>Raised by a change to the MaxExternalLimit property.</summary>
        public event EventHandler MaxExternalLimitChanged;
        /// <summary>Raised by a change to the PulseArcMode property.</summary>
        public event EventHandler PulseArcModeChanged;
        /// <summary>Raised by a change to the PulseMasterSlaveMode property.</summary>
        public event EventHandler PulseMasterSlaveModeChanged;
        /// <summary>Raised by a change to the PulseMemoryMode property.</summary>
        public event EventHandler PulseMemoryModeChanged;
        /// <summary>Raised by a change to the RegulationMode or State0RegulationMode property.</summary>
        public event EventHandler RegulationModeChanged;

        /// <summary>Raises the MaxPowerLimitChanged event.</summary>
        protected virtual void OnMaxPowerLimitChanged()
        {
            // Each On...Changed method follows this pattern. With no subscribers the delegate is
            // null and nothing is raised. EventArgs.Empty carries no data, so handlers must read
            // the property to get the new value.
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the ReflectedPowerLimitChanged event.</summary>
        protected virtual void OnReflectedPowerLimitChanged()
        {
            // Sender is this device, so one handler can serve several devices and tell them apart
            // by sender.
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the MaxExternalLimitChanged event.</summary>
        protected virtual void OnMaxExternalLimitChanged()
        {
            // Called only from the MaxExternalLimit setter, after the new value is stored.
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the PulseArcModeChanged event.</summary>
        protected virtual void OnPulseArcModeChanged()
        {
            // Protected and virtual, so a derived device can override it to react to the change
            // before or instead of raising the event.
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the PulseMasterSlaveModeChanged event.</summary>
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            // Raised after pulseMasterSlaveMode has been updated.
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the PulseMemoryModeChanged event.</summary>
        protected virtual void OnPulseMemoryModeChanged()
        {
            // Raised after pulseMemoryMode has been updated.
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }
        /// <summary>Raises the RegulationModeChanged event.</summary>
        protected virtual void OnRegulationModeChanged()
        {
            // One notifier covers both regulation-mode properties, so a handler runs once for each
            // property that changed.
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }
        /// <summary>Handles the Comm_Disconnecting event, offering to turn RF off before disconnecting or to cancel the disconnect.</summary>
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The output state is filled in by GetOutputIsOn through the ref argument. Starting it
            // at false means "off" is assumed unless the call reports otherwise.
            bool outputIsOn = false;
            // The prompt appears only when the query returns 0 and reports the output as on. Any
            // other return code, or an output that is off, skips straight to the base handler, so
            // the disconnect goes ahead without asking.
            if(GetOutputIsOn(ref outputIsOn) == 0 && outputIsOn == true)
            { 
                // Yes, No and Cancel give three outcomes: turn RF off and disconnect, disconnect
                // and leave RF as it is, or stay connected.
                DialogResult result = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?",
                    MessageButtons.YesNoCancel, MessageBoxIcon.None);
                // Off is called while the link is still up, before the base handler runs, so the
                // off request can reach the device.
                if (result == DialogResult.Yes)
                {
                    // Its return value is not checked here, so the disconnect continues even if
                    // turning RF off did not succeed.
                    Off();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel tells the caller not to disconnect. The early return also
                    // keeps the base handler from running, so none of its disconnect steps take
                    // place.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after Yes, after No, and whenever no prompt was shown. The base class then
            // carries out its own disconnect handling with the same event arguments.
            base.Comm_Disconnecting(sender, e);
        }

        #endregion
    }
}
