/*
 * Holds part of a pulsing RF device class: cached power limits, pulse settings and regulation
 * modes, each with a change event, plus a fixed pulse-state count and a hook that runs before
 * disconnecting. Each property's setter is protected and compares the incoming value with its
 * backing field. Only when the value differs does it store it and raise the matching event, so
 * repeated writes of the same value notify no one. MaxPower also ignores zero. Comm_Disconnecting
 * can prompt the user and cancel the disconnect; otherwise it passes control to the base handler.
 */
using System;
using System.Windows.Forms;

namespace VFP.Devices
{
    /// <summary>
    /// Device_7434721_A00.cs - MultiLevel Pulsing
    /// </summary>
    internal partial class Device_7434721_A00
        : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutMultiLevelPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutQuadPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,

        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.ISweepAutoFrequency,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.ITuningDelayEvent,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,

        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        Forms.Configuration.AutoStability.IAutoStabilityExtended,
        Forms.Configuration.AutoStability.IAutoStability,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.PIN.IPINReadOnly,

        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Configuration.ControlLoopGain.IControlLoopGain,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,

        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLoggingWithStatus,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.SweepLog.ISweepLogWithPSync,
        Forms.SweepLog.ISweepLog,
        Forms.TuningLog.ITuningLog,
        Forms.FastDAQ.IFastDAQ,
        Forms.ResetStatistics.IResetStatistics,
        Forms.EasyButton.IEasyButton
    {
        #region Output Powers
        // Returns the cached maxPower. The protected setter updates it only for a new, non-zero
        // value. For example, with 3000 cached, writing 0 or 3000 leaves it at 3000 and raises
        // nothing, while writing 5000 stores 5000 and raises MaxPowerLimitChanged once. The
        // property is virtual, so a derived device can replace this behaviour.
        public virtual UInt16 MaxPower
        {
            get
            {
                return maxPower;
            }
            protected set
            {
                // Both tests must pass. A zero never overwrites the cached limit, so the last
                // non-zero maximum survives any zero written to this setter.
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }
        // Unlike MaxPower, this setter accepts zero. Any value that differs from the cached one is
        // stored and announced through ReflectedPowerLimitChanged.
        public UInt16 ReflectedPowerLimit
        {
            get
            {
                return reflectedPowerLimit;
            }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Follows the same rule as ReflectedPowerLimit: there is no range or zero check, and
        // MaxExternalLimitChanged fires only when the stored value actually changes.
        public UInt16 MaxExternalLimit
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

        #endregion Output Powers

        #region Pulse Settings
        // The pulse settings hold raw UInt16 codes exactly as written, with no validation here.
        // Each setter raises its own event only when the code differs from the cached one.
        public virtual UInt16 PulseArcMode
        {
            get
            {
                return pulseArcMode;
            }
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }

            }
        }
        // Stores the master/slave code and raises PulseMasterSlaveModeChanged only when the value
        // changes. Writing the same code again notifies no one.
        public virtual UInt16 PulseMasterSlaveMode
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
        // Stores the memory-mode code and raises PulseMemoryModeChanged only on a real change.
        // Like the other pulse settings, it is virtual so a derived device can replace it.
        public virtual UInt16 PulseMemoryMode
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

        #endregion Pulse Settings

        // Holds the active regulation mode as a raw byte. The protected setter raises
        // RegulationModeChanged only when the byte differs from the cached one.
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
        // Shares RegulationModeChanged with RegulationMode, so a handler cannot tell which of the
        // two changed. Handlers should read both properties when the event fires.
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
                    OnRegulationModeChanged();
                }
            }
        }

        // A constant 4 with no backing field and no setter. It is not virtual, so every caller
        // sees the same count whatever device-specific overrides exist.
        public byte MaxPulseStates
        {
            get
            {
                return 4;
            }
        }
        #region Variables
        // These fields start at the default of zero. Until a non-zero value is written, writing
        // zero to these setters raises no event, because the value is unchanged.
        private UInt16 reflectedPowerLimit;
        private UInt16 maxExternalLimit;
        private UInt16 pulseArcMode;
        private UInt16 pulseMasterSlaveMode;
        private UInt16 pulseMemoryMode;
        private byte regulationMode;
        private byte state0RegulationMode;
        #endregion Variables

        #region Events

        // The events are raised synchronously on whatever thread runs the setter, with
        // EventArgs.Empty. Subscribers read the new value back from the property rather than from
        // the arguments.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;

        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Each raiser checks for subscribers and then invokes them with this instance as sender.
        // An override that does not call the base method stops the event from reaching
        // subscribers.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
        }
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
                MaxExternalLimitChanged(this, EventArgs.Empty);
        }
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
                PulseArcModeChanged(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
        }
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
                PulseMemoryModeChanged(this, EventArgs.Empty);
        }
        // Both RegulationMode and State0RegulationMode call this raiser, so overriding it affects
        // the notifications for both properties.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }
        #endregion Events

        // Asks whether to turn off RF prior to disconnecting.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starts as false. If the output-state query fails, the RF is treated as off and no
            // prompt appears.
            bool on = false;

            // The && short-circuits, so the dialog appears only when the query succeeds and
            // reports the output on. Any error code skips the prompt and goes straight to the base
            // disconnect handling.
            if((GetOutputIsOn(ref on) == X3.Common.AsystIOErr.ErrorNone) && on)
            {
                // The three buttons give three outcomes: Yes turns RF off and disconnects, No
                // disconnects and leaves RF as it is, and Cancel keeps the connection open.
                DialogResult result = Forms.AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);

                // On Yes, Off() runs before the base handler, so the command to turn off RF is
                // issued while the connection is still open. Its result is not checked, and the
                // disconnect proceeds either way.
                if (result == DialogResult.Yes)
                    Off();
                else if (result == DialogResult.Cancel)
                {
                    // Setting Cancel tells the caller of this CancelEventArgs handler to abort the
                    // disconnect. The return that follows skips the base handler entirely.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached on Yes, on No, and whenever no prompt was shown. Only the Cancel choice
            // avoids it.
            base.Comm_Disconnecting(sender, e);
        }
    }
} // namespace VFP.Devices
