/*
 * Holds part of one device class: cached control values (power limits, pulse arc, master/slave and
 * memory modes, regulation modes) and the handling of a disconnect request. Each value is exposed
 * through a property whose protected setter stores a new value and raises the matching change
 * event only when the value differs from the cached one, so repeated identical updates stay
 * silent. Subscribers get EventArgs.Empty and must read the property to learn the new value.
 * Separately, the disconnect handler checks whether RF output is on and lets the user switch it
 * off, go ahead, or stop the disconnect before the base handler runs.
 */
using System;
using VFP.Forms.Main.Input;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.ResetStatistics;
using System.Windows.Forms;

using CharType = System.Char;
using BoolType = System.Boolean;
using ListCharType = System.Collections.Generic.List<char>;
using ByteType = System.Byte;
using SDWordType = System.Int32;
using WordType = System.UInt16;
using FloatType = System.Single;
using DWordType = System.UInt32;
using ArrayOfByteType = System.Byte[];
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Statistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Devices;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using System.Collections.Generic;
namespace VFP.Devices
{
    internal partial class Device_7434741_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IBasicViewDualPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        ISweepParametersMultiLevelPulsing,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IFrequencyTuningMaxTimeMLP,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        ITuningDelayEvent,
        IModelBasedMultiLevelPulsingSecondState,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatus,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IDeviceConfig,
        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IRecipeOperation,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        ITemporaryPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IExtendedPINReadOnly,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGainZenteno,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLog,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton
    {
        //Control
        private WordType reflectedPowerLimit;
        // Cached limit values. They should be written through their properties rather than
        // directly, because only the property setters raise the change events that listeners rely
        // on.
        private WordType maxExternalLimit;
        private WordType pulseArcMode;
        private WordType pulseMasterSlaveMode;
        private WordType pulseMemoryMode;
        // Regulation mode values are bytes, while the limits and pulse modes above are 16-bit
        // words.
        private ByteType regulationMode;
        private ByteType state0RegulationMode;

        // The setter ignores a value of zero as well as an unchanged value. For example, with
        // maxPower at 1000, setting 0 leaves it at 1000 and raises nothing, while setting 1200
        // stores 1200 and raises MaxPowerLimitChanged.
        public virtual WordType MaxPower
        {
            get { return maxPower; }
            protected set
            {
                if (maxPower != value && value != 0)
                {
                    maxPower = value;
                    OnMaxPowerLimitChanged();
                }
            }
        }

        // Unlike MaxPower, this setter accepts zero: going from 50 to 0 stores 0 and raises
        // ReflectedPowerLimitChanged.
        public WordType ReflectedPowerLimit
        {
            get { return reflectedPowerLimit; }
            protected set
            {
                if (reflectedPowerLimit != value)
                {
                    reflectedPowerLimit = value;
                    OnReflectedPowerLimitChanged();
                }
            }
        }

        // Like the reflected power limit, any differing value, zero included, is stored and then
        // announced.
        public WordType MaxExternalLimit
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

        // The event is raised after the field is assigned, so a handler that reads PulseArcMode
        // sees the new value.
        public virtual WordType PulseArcMode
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

        // Same change-only pattern. The setter is protected, so code outside the class hierarchy
        // can only read the cached mode.
        public virtual WordType PulseMasterSlaveMode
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

        // Stores the pulse memory mode and raises PulseMemoryModeChanged only when the value
        // actually differs.
        public virtual WordType PulseMemoryMode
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

        // Changes to this mode raise RegulationModeChanged, the event that State0RegulationMode
        // also raises.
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

        // Shares RegulationModeChanged with RegulationMode, so a handler cannot tell which of the
        // two changed and should reread both properties.
        public virtual byte State0RegulationMode
        {
            get { return state0RegulationMode; }
            protected set
            {
                if (state0RegulationMode != value)
                {
                    state0RegulationMode = value;
                    OnRegulationModeChanged();
                }
            }
        }

        // The events carry no data. Handlers are expected to read the corresponding property after
        // being notified.
        public event EventHandler MaxPowerLimitChanged;
        public event EventHandler ReflectedPowerLimitChanged;
        public event EventHandler MaxExternalLimitChanged;
        public event EventHandler PulseArcModeChanged;
        public event EventHandler PulseMasterSlaveModeChanged;
        public event EventHandler PulseMemoryModeChanged;
        public event EventHandler RegulationModeChanged;

        // Each raiser below checks for subscribers before invoking, so a change with no listeners
        // does nothing. Handlers run synchronously inside the property setter that triggered them.
        // The raisers are virtual, so a derived class can override them to add behaviour or
        // suppress the event.
        protected virtual void OnMaxPowerLimitChanged()
        {
            if (MaxPowerLimitChanged != null)
            {
                MaxPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the ReflectedPowerLimit setter after the field has been updated.
        protected virtual void OnReflectedPowerLimitChanged()
        {
            if (ReflectedPowerLimitChanged != null)
            {
                ReflectedPowerLimitChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the MaxExternalLimit setter after the field has been updated.
        protected virtual void OnMaxExternalLimitChanged()
        {
            if (MaxExternalLimitChanged != null)
            {
                MaxExternalLimitChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the PulseArcMode setter after the field has been updated.
        protected virtual void OnPulseArcModeChanged()
        {
            if (PulseArcModeChanged != null)
            {
                PulseArcModeChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the PulseMasterSlaveMode setter after the field has been updated.
        protected virtual void OnPulseMasterSlaveModeChanged()
        {
            if (PulseMasterSlaveModeChanged != null)
            {
                PulseMasterSlaveModeChanged(this, EventArgs.Empty);
            }
        }

        // Called only from the PulseMemoryMode setter after the field has been updated.
        protected virtual void OnPulseMemoryModeChanged()
        {
            if (PulseMemoryModeChanged != null)
            {
                PulseMemoryModeChanged(this, EventArgs.Empty);
            }
        }

        // Called from both the RegulationMode and State0RegulationMode setters.
        protected virtual void OnRegulationModeChanged()
        {
            if (RegulationModeChanged != null)
            {
                RegulationModeChanged(this, EventArgs.Empty);
            }
        }

        // Runs when a disconnect is requested and may veto it through e.Cancel.
        protected override void Comm_Disconnecting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Defaults to false so that a failed query cannot leave a stale true value behind.
            bool outputIsOn = false;
            // The prompt appears only when the query returns 0, treated as success, and reports
            // output on. If the query returns any other code, no prompt is shown and the
            // disconnect goes ahead.
            if (GetOutputIsOn(ref outputIsOn) == 0 && outputIsOn)
            {
                // Three outcomes follow. Yes turns RF off and then disconnects, No disconnects
                // with RF still on, and Cancel stops the disconnect.
                DialogResult userSelection = AEMessageBox.Show("RF is turned on. Do you wish to turn it off before disconnecting?", MessageButtons.YesNoCancel, MessageBoxIcon.None);
                if (userSelection == DialogResult.Yes)
                {
                    // Off is called before the base handler, so the off command is sent while the
                    // connection is still open.
                    Off();
                }
                else if (userSelection == DialogResult.Cancel)
                {
                    // Setting Cancel and returning at once skips the base handler, so none of its
                    // disconnect handling runs for this request.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached after Yes, after No, when output is off, or when the output query failed.
            base.Comm_Disconnecting(sender, e);
        }
    }
}
