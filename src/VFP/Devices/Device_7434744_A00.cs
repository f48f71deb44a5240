/*
 * Holds part of a device class for one generator model: it declares the capability interfaces the
 * device offers, keeps cached limit, pulse and regulation-mode values, and steps in when the
 * communication link is about to disconnect. Each cached value is a property with a protected
 * setter that stores a new value and raises a matching change event only when the value really
 * differs, so subscribers hear about real transitions and not repeated identical reads. Each event
 * is raised through a protected virtual On...Changed method. On disconnect the class checks
 * whether RF output is on and lets the user turn it off, go ahead anyway, or cancel the
 * disconnect.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Match;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.AutoRun;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice
        ,IPowerOnOff
        ,IFrequencyReadoutSingleDualPulsing 
        ,IPowerReadoutSingleDualPulsing
        ,IRegulationModeMultiLevelPulsing
        ,IRegulationMode
        ,IControlMode
        ,ISetpoint
        ,ISetpointDualLevelPulsing
        ,IExternalReadbackBias
        ,IUnitInfo
        ,IGeneratorReadings
        ,IFenneRo
        ,IProcessStatus
        ,IFaultsWarnings
        ,IOutputVoltageCurrentDualPulsingControl
        ,IPhaseReadoutSingleDualPulsing
        ,IPowerReadoutDev2
        ,IFrequencyReadoutDev2
        ,IOutputVoltageCurrentDev2
        ,IPhaseReadoutSingleDev2
        ,IMediumFrequencyInput

        //optional interface implementation for IDevice -----------------------

        ,ISerialPort
        ,IPowerLimitsCorrectionCoeff
        ,IPowerLimits
        ,INetwork
        ,IWatchdog
        
        ,IPowerLimitsCorrectionCoeffUserMemoryMode
        ,ISetPointRampingMultiLevelPulsing
        ,IRampingMemoryConfigurationMode
        ,IRampingMemoryMode
        ,IRealTimeClock
        ,IRecipe
        ,IEditRecipeDualPulsing
        ,IEditRecipe
        ,IPINReadOnly
        ,IExtendedPINReadOnly
        ,IArcConfiguration
        ,IArcStatus
        ,ICexControl
        ,IIMDControl
        ,IPulsingMode
        ,IPulsingParametersSimultaneousSend
        ,IPulsingParameters
        ,ISyncDelayDualPulsing
        ,ISlaveDualPulsing
        ,IPulsingOutput
        ,IPulsingRamp
        ,IPulseMeasurementDelays
        ,IPulsingCapabilities
        ,IMeasuredPulsingParameters
        ,IPulseWarningErrorThreshold
        ,IPulseWarningFaultStatus
        ,IPowerEdgeRampingDualPulsing
        ,IFrequencyEdgeRampingDualPulsing
        ,IFastIgnitionTuningStepBounds
        ,IFastIgnitionTuning
        ,IFastIgnition
        ,IModelBasedMultiLevelPulsing
        ,IModelBasedMultiLevelPulsingAE
        ,IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        ,IFrequencyBasicAndMemoryModeMultiLevelPulsing
        ,IFrequencyBasicMultiLevelPulsing
        ,IFrequencyBasic
        ,ITuningParametersDualLevelPulsing
        ,IGammaThresholdMultiLevelPulsing
        ,IIgnitionMode
        ,IFrequencyStepMultiLevelPulsing
        ,IFrequencyStep
        ,IFrequencyStepGain
        ,IFrequencyTuningModeVarToFixedSolo
        ,IFrequencyTuningMode
        ,IFrequencyTuningMaskTimeMultiLevelPulsing
        ,ISweepParametersFreqStepDirectionMultiLevelPulsing
        ,IFrequencySkip
        ,IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        ,IConfigurableIgnitionMultiLevelPulsing
        ,IUserReadbackFilterConfig
        ,IUserCardLowScale
        ,IUserCardConfiguration
        ,IDualPulsingParamConsolidated
        ,ISetpointChangeMaskTime
        ,IUnlockedFaultLatchState
        ,IMatchControlMode
        ,IMatchFactoryRestoreControl
        ,IMatchPinDiode
        ,IMatchProcessStatus
        ,IMatchTuningParameters
        ,IIgnitionPresetPinDiode
        ,IDeviceConfig
        ,ISyncTech
        ,ISmithChart
        ,ILogging
        ,IMonitor
        ,IStatisticsDisplay
        ,IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
        ,IStatisticsParametersDualPulsingAcquisitionPercentMode 
        ,IFastDAQDebug
        ,IFastDAQ
        ,IPINEdit
        ,IExtendedPINEdit
        ,ITemporaryPINEdit
        ,IExtendedTemporaryPINEdit
        ,ILoopOperation
        ,IDACSlider

        ,IMotherboardOnboardADC
        ,IMainBoostADC
        ,IBuckADC
        ,IRFControlADC
        ,IMeasurementDataADC
        ,IMeasurementCorrectionFactorsDynamicPIN
        ,IInstantaneousCoefficients
        ,IUserCardBase
        ,IInputLatchData
        ,IOutputLatchData
        ,IUserCardSetpointInput
        ,IUserCardDCBiasInput
        ,IForwardPowerDAC
        ,IReflectedPowerDAC
        ,IDeliveredPowerDAC
        ,IColdplateWaterThermistor
        ,IRegisterEditorDualPulsing
        ,IDCSectionFPGA
        ,IMaskedFaultsNVSetState
        ,IMaskedFaultsNV
        ,IPerformanceMonitorStatistics
        ,IFanOperation4
        ,IFanSpeed4SingleCommand
        ,IFanAirFlow
        ,ILEDPanel
        ,IACLine3Phase
        ,IDCVoltageCurrent
        ,IPhaseOffsetCalibration
        ,IOutputAmplitudeScaleFactor
        ,IOutputPhaseCalibrationValue
        ,IDCFaultLog
        ,IEEPROMDigitalSignature
        ,IEEPROM
        ,ISweepLog
        ,IResetStatistics
        ,IDataLogging
        ,IInternalLogging
        ,ILoggingEvent
        ,ICommunicationLogging
        ,IConfigFile
        ,IEasyButtonConfigFile
        ,IEasyButton
        ,IAutoRunDualPulsing
        ,IAutoRun
    {
        // Limit change events, each raised with EventArgs.Empty by its On...Changed method; a
        // handler learns only that a value changed and must read the matching property to get the
        // new value.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler MaxCurrentLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;

        // Pulse-setting change events, raised by the PulseArcMode, PulseMasterSlaveMode and
        // PulseMemoryMode setters only when the stored value changes.
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;

        // Raised for a change to either RegulationMode or State0RegulationMode, so a handler
        // cannot tell from the event alone which of the two changed and should read both.
        public event EventHandler RegulationModeChanged;


        //type: -
        //description: holds limit values, used by update function
        private ushort reflectedPowerLimit;

        //type: -
        //description: holds limit values, used by update function
        private ushort maxExternalLimit;
        //type: -
        //description: holds pulse parameters, used by update function
        private ushort pulseArcMode;
        //type: -
        //description: holds pulse parameters, used by update function
        private ushort pulseMasterSlaveMode;
        //type: -
        //description: holds pulse parameters, used by update function
        private ushort pulseMemoryMode;
        //type: -
        //description: holds Regulation Mode parameters, used by update function
        private byte regulationMode = 0;
        // Second regulation-mode value, kept apart from regulationMode but reported through the
        // same RegulationModeChanged event; it starts at 0 like regulationMode.
        private byte state0RegulationMode = 0;
        #region Stored State (accessed by bytes, even if booleans)

        /// <summary>
        /// Internal state object: declared with data type 'ushort' because, regardless of what is being stored, it is all
        /// passed as a 'ushort' anyway
        /// </summary>
        public virtual ushort MaxPower
        {
            // Returns the cached maximum power; callers outside the class hierarchy can read it
            // but only the class or a derived class can set it.
            get { return maxPower; }
            protected set
            {
                // Writing the value already held does nothing, so repeated reads of the same limit
                // never raise MaxPowerLimitChanged.
                if (maxPower != value)
                {
                    // A zero is ignored and not stored: if MaxPower is 500 and the setter gets 0,
                    // MaxPower stays 500 and no event is raised. Unlike the other limits, MaxPower
                    // can therefore never be cleared to zero once it holds a value.
                    if (value != 0)
                    {
                        maxPower = value;
                        OnMaxPowerLimitChanged();
                    }
                }
            }
        }
        // Cached reflected power limit; unlike MaxPower, zero is accepted and stored like any
        // other value.
        public ushort ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                // Only a different value is stored and announced; e.g. 200 then 200 raises one
                // event, 200 then 150 raises a second.
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }
        // Cached external limit; zero is stored like any other value, and the event fires only on
        // a real change.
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
        // Virtual, so a derived device can replace how the arc mode is read or stored; the base
        // setter raises PulseArcModeChanged only on a change.
        public virtual ushort PulseArcMode
        {
            get { return pulseArcMode; }
            protected set
            {
                if (pulseArcMode != value)
                {
                    pulseArcMode = value;
                    OnPulseArcModeChanged();
                }
            }
        }
        // Cached master/slave pulse setting, kept as a raw ushort as read; the setter raises
        // PulseMasterSlaveModeChanged only when the value differs.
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
        // Cached pulse memory-mode setting; the same change-only rule as the other pulse
        // properties applies.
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

        // Cached regulation mode as a byte; the event fires only when the stored byte changes.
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
        
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {
                // Shares RegulationModeChanged with RegulationMode, so a change to this value
                // alone still notifies every regulation-mode subscriber.
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // Plain auto-property with a public setter: it has no change check and no event, so
        // nothing is notified when it is set.
        public bool MediumFrequencyMode { get; set; }

        #endregion

        // Checks for subscribers first, so raising the event with no handlers attached does
        // nothing instead of failing; derived classes can override to add work before or after
        // notifying.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
                MaxPowerLimitChanged(this, EventArgs.Empty);
        }
        // Raises MaxCurrentLimitChanged in the same way as the other limit events, following the
        // same subscriber check.
        protected virtual void OnMaxCurrentLimitChanged()
        {
            if (MaxCurrentLimitChanged != null)
                MaxCurrentLimitChanged(this, EventArgs.Empty);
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

        // Called by the PulseArcMode setter after the new value is stored, so handlers already see
        // the updated value.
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
        // Called by both the RegulationMode and State0RegulationMode setters, each after storing
        // its new value.
        protected virtual void OnRegulationModeChanged()
        {
            if(RegulationModeChanged != null)
                RegulationModeChanged(this, EventArgs.Empty);
        }

        //Overrides Communication Disconnecting Event so that an error message appears asking if they want to turn off 
        //if it is on when they disconnect. 
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starts as false so that the prompt is skipped unless the device query sets it to
            // true.
            bool on = false;
            // The prompt appears only when GetOutputIsOn returns 0 and reports the output as on;
            // any other return value skips the prompt and the disconnect goes ahead without
            // asking.
            if ((GetOutputIsOn(ref on) == 0) && on)
            {
                // Offers three answers: Yes turns RF off and then disconnects, No disconnects and
                // leaves RF as it is, and Cancel keeps the connection.
                switch (AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None))
                {
                    case (System.Windows.Forms.DialogResult.Yes):
                        // Off is called before the base disconnect handling runs, so the off
                        // command is sent while the link is still up; its result is not checked,
                        // and the disconnect goes ahead either way.
                        Off();
                        break;
                    case (System.Windows.Forms.DialogResult.Cancel):
                        // Setting Cancel tells the caller of this CancelEventArgs handler to stop
                        // the disconnect.
                        e.Cancel = true;
                        // Returns before the base handler, so the base disconnect handling does
                        // not run for a cancelled disconnect.
                        return;
                    case (System.Windows.Forms.DialogResult.No):
                    // Any result other than Yes or Cancel is treated like No and lets the
                    // disconnect go ahead.
                    default:
                        break;
                }
            }
            // Reached when RF was off, the output query returned nonzero, or the user chose Yes or
            // No; only the Cancel path skips it.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
