/*
 * Builds this device's technical pages and auxiliary forms, and fills its configuration tables.
 * Each factory override creates a new control or form and passes the device itself, which
 * implements the interfaces those views need. Several builders branch on Features flags
 * (TwoInverters, DualPulsing, FastIgnition, DeviceNet, EtherCAT) or on the character at index 8 of
 * PIN. The same PIN test appears in both the user card page and the latch table setup.
 * SetupDeviceFeatures runs the base setup, then configuration tables, then monitor, FastDAQ, Smith
 * chart and logging setup, in that order. Each table helper clears its collection before adding,
 * so the results reflect Features and PIN at the time it runs.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection,
        IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
    {
        #region Technical Forms

        // Uses the masked-faults control that can also set the non-volatile state, rather than a
        // read-only view.
        protected override Control GetMaskedFaultsTechnicalControl() { return new MaskedFaultsNVSetStateControl(this); }
        // The DMA page stacks two register views in one flow layout. WidthAdjust.None keeps each
        // at its own width instead of stretching it to the page.
        protected override Control GetDMATechnicalControl()
        {
            var s = new TechnicalPageFlowLayout();
            s.AddControl(new RegisterEditor32BitDLPControl(this), WidthAdjust.None);
            s.AddControl(new ZynqPSRegisterSectionControl(this), WidthAdjust.None);
            return s;
        }
        // Lays the page out top-down and centred, so the three blocks added at the end appear one
        // below another in the order they are added.
        protected override Control GetThermistorTechnicalControl()
        {
            var panelContainer = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };

            // Holds the thermistor readout and the matching air-flow control together, so the page
            // treats them as one block and the inverter-count choice below only affects this
            // block.
            var airFlowContainer = new AutoRefreshGroupBase();
            // SetupThermistors tests the same TwoInverters flag to decide whether entries 8 to 11
            // and 16 are listed. A change to the dual-inverter choice here usually needs a
            // matching change there.
            if (Features.TwoInverters)
            {
                // Dual-inverter variants of both the thermistor and the air-flow control replace
                // the single-inverter pair in the else branch; exactly one pair is added.
                var ThermistorControlDualInverterControl = new ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(this);
                airFlowContainer.AddControl(ThermistorControlDualInverterControl);

                var airFlowCFMDualInverterControl = new AirFlowCFMDualInverterControl(this);
                airFlowContainer.AddControl(airFlowCFMDualInverterControl);
            }
            else
            {
                var ThermistorControl = new ThermistorDCRFColdplateHeatedAmbientCombinerControl(this);
                airFlowContainer.AddControl(ThermistorControl);

                var airFlowCFMControl = new AirFlowCFMControl(this);
                airFlowContainer.AddControl(airFlowCFMControl);
            }

            // The resistance and delta-temperature correction controls are built regardless of
            // inverter count, so they appear on every unit.
            var thermistorResistanceCorrectionControl = new ThermistorResistanceCorrectionControl(this);
            var deltaTemperatureCorrectionControl = new ThermistorDeltaTemperatureCorrectionControl(this);

            // The order of these three calls is the top-to-bottom order on the page: readings and
            // air flow first, then the two correction controls.
            panelContainer.AddControl(airFlowContainer, WidthAdjust.None);
            panelContainer.AddControl(thermistorResistanceCorrectionControl, WidthAdjust.None);
            panelContainer.AddControl(deltaTemperatureCorrectionControl, WidthAdjust.None);

            return panelContainer;
        }
        // The user card page has three sections: latched controls, input controls and output
        // controls. Each control is routed to its section by the Add method used, not by the order
        // of creation.
        protected override Control GetUserCardTechnicalControl()
        {
            var UserCardDebugControl = new UserCardBaseControl(this);
            var latchInputContainer = new InputLatchDataControl(this);
            // Both latch views are added at half width, while the input and output controls below
            // are added at full width.
            UserCardDebugControl.AddLatchedControl(latchInputContainer, WidthAdjust.HalfWidth);

            var latchOutputContainer = new OutputLatchDataControl(this);
            UserCardDebugControl.AddLatchedControl(latchOutputContainer, WidthAdjust.HalfWidth);


            // The unsigned-gain controls for the setpoint and DC bias inputs go into the input
            // section.
            var UserCardSetpointInputUnsignedGainControl = new UserCardSetpointInputUnsignedGainControl(this);
            UserCardDebugControl.AddInputControl(UserCardSetpointInputUnsignedGainControl, WidthAdjust.FullWidth);

            var UserCardDCBiasInputUnsignedGain = new UserCardDCBiasInputUnsignedGainControl(this);
            UserCardDebugControl.AddInputControl(UserCardDCBiasInputUnsignedGain, WidthAdjust.FullWidth);

            // The forward and reflected power DACs are always shown in the output section. The
            // delivered power DAC is added only under the PIN condition below.
            var forwardPowerDACControl = new ForwardPowerDACControl(this);
            UserCardDebugControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);

            var reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            UserCardDebugControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);

            // PIN is indexed from zero, so this tests its ninth character. The value '8' is also
            // the branch in SetupLatchEntries that maps RF_ENABLE and LOW_SCALE. For any other
            // character the output section holds only two DAC controls.
            if (PIN[8] == '8')
            {
                var deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                UserCardDebugControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
            }

            return UserCardDebugControl;
        }

        #endregion

        #region Other Forms
        // Each of these overrides returns a new form on every call, built around this device; none
        // of them caches an instance.
        protected override ElvoZo GetResetStatisticsForm() { return new ResetStatisticsForm(this); }
        // The EEPROM form is told the device data is little-endian, so multi-byte values are
        // assembled low byte first.
        protected override ElvoZo GetEEPROMForm() { return new EEPROMForm(this, Endian.Little); }
        protected override ElvoZo GetLoggingForm() { return new LoggingForm(this); }
        protected override ElvoZo GetSmithChartForm() { return new SmithChartForm(this, 50d, 0d); }
        protected override ElvoZo GetMonitorForm() { return new MonitorForm(this); }
        // Builds the data logging form, then plugs in its two panels. The internal panel is the
        // variant that also shows status, matching the IInternalLoggingWithStatus capability.
        protected override ElvoZo GetDataLoggingForm()
        {
            var dataLoggingForm = new DataLoggingForm(this);
            var internalDataLoggingControl = new InternalDataLoggingWithStatusControl(this);
            var communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
            dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);
            return dataLoggingForm;
        }
        // The sweep log uses the variant with a PSync input trigger instead of the plain sweep log
        // form.
        protected override ElvoZo GetSweepLogForm() { return new SweepLogWithPSyncInputTrigger(this); }
        // Chooses the dual-pulsing tuning log when Features.DualPulsing is set, otherwise the
        // standard one. The cast gives both branches of the conditional operator the common type
        // ElvoZo, which the compiler needs to type the expression.
        protected override ElvoZo GetTuningLogForm() { return Features.DualPulsing ? (ElvoZo)new TuningLogDualPulsingForm(this) : new TuningLogForm(this); }
        // The statistics form is composed from a gamma-squared dual-pulsing display and a
        // parameters control with percent-mode acquisition. It takes those two controls rather
        // than the device directly.
        protected override ElvoZo GetStatisticsForm() { return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this)); }
        // FastDAQ opens the threshold-trigger debug variant, in line with the
        // IFastDAQThresholdTriggersDebug capability.
        protected override ElvoZo GetFastDAQForm() { return new FastDAQThresholdTriggersDebugForm(this); }
        protected override ElvoZo GetAutoRunForm() { return new AutoRunForm(this); }
        protected override ElvoZo GetCustomerDataLoggingForm() { return new CustomerInternalDataLoggingForm(this); }
        protected override ElvoZo GetConfigFileEditorForm() { return new ConfigFileEditorForm(this, 4229955584u, 262144u); }
        protected override ElvoZo GetEasyButtonForm() { return new EasyButtonConfigFileForm(this); }
        #endregion

        // base.SetupDeviceFeatures runs first, so anything it prepares exists before this class
        // fills its own tables. The remaining calls run in the listed order, with configuration
        // tables before the monitor, FastDAQ, Smith chart and logging setup.
        protected override void SetupDeviceFeatures()
        {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupMonitorVariables();
            SetupFastDAQVariables();
            SetupSmithChartPlots();
            SetupLoggingEntries();
        }

        #region Configuration Variables
        // Each helper is virtual, so a derived device can replace one table, for example the latch
        // map, without redoing the others.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupThermistors();
        }
        // Keys 2, 4, 16 and 32 are distinct powers of two, so each mode has its own bit. Example:
        // with DeviceNet set and EtherCAT clear, the table ends as 2 Host, 4 User, 16 DeviceNet.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a second call rebuilds the table instead of adding to what is
            // already there.
            ControlModes.Clear();
            ControlModes.Add(2, "Host");
            ControlModes.Add(4, "User");
            if (Features.DeviceNet)
                ControlModes.Add(16, "DeviceNet");
            if (Features.EtherCAT)
                ControlModes.Add(32, "EtherCAT");
        }
        // Keys run 0 to 4, with 3 present only when FastIgnition is set. Without it the keys are
        // 0, 1, 2 and 4. Configurable keeps key 4 either way, so it is not renumbered when Fast is
        // missing.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
                IgnitionModes.Add(3, "Fast");
            IgnitionModes.Add(4, "Configurable");
        }
        // Maps bit positions of the user card input and output latches to display names, chosen by
        // the ninth PIN character. Positions not assigned in a branch stay absent. Any character
        // other than '2', 'G', '3', '8' or '9' leaves both tables empty after the clears.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // '2' and 'G' share this branch, and the '9' branch below assigns exactly the same
            // names. The result is four input names (positions 0, 1, 2, 6) and output positions 0
            // to 3.
            if (PIN[8] == '2' || PIN[8] == 'G')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // Compared with the '2' mapping, this one has no input at position 1 and adds
                // RF_ON_STATUS at output position 4, giving five outputs.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";

            }
            else if (PIN[8] == '8')
            {
                // This mapping differs most: inputs 0, 1, 2, 4, 5 and 6 are named, but only
                // outputs 1 and 4. It is the same PIN character that adds the delivered power DAC
                // on the user card page.
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9')
            {
                // Identical to the '2' and 'G' mapping; kept as its own branch.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
        }
        // Each entry pairs a thermistor index with its display name. Indices 0 to 3 are always
        // listed, giving four entries. With TwoInverters, indices 8 to 11 and 16 are added, giving
        // nine.
        protected virtual void SetupThermistors()
        {
            Thermistors.Clear();
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));

            if (Features.TwoInverters)
            {
                // The second-inverter names run DC, RF, Ambient, Heated for indices 8 to 11. This
                // differs from the first inverter, whose indices 0 to 3 run Ambient, Heated, DC,
                // RF. Entry order follows the order of the Add calls, not the index.
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }
        #endregion

        // Auto-property that starts as false and can be set by other code; nothing in this part of
        // the class reads it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
