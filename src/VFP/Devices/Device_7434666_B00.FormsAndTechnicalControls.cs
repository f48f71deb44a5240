/*
 * Builds the Windows Forms user interface for this device: configuration sub-tabs, pop-up forms
 * and the pages of the Technical form. Nearly every control and form is constructed with the
 * device itself (this), which implements the long interface list on the class declaration. Each
 * getter creates a fresh instance when called. Several getters pick a variant or include a page
 * only when a Features flag is set or a character of PIN matches. SetupConfigurationVariables
 * fills the ControlModes and IgnitionModes tables and the latch entries from the current Features
 * flags.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;

using VFP.Forms.Common;
using static VFP.Forms.Common.WidthAdjust;


namespace VFP.Devices
{
    internal partial class Device_7434666_B00 : AEDevice,
    IPowerOnOff,
    IFrequencyReadoutSingleDualPulsing,
    IPowerReadoutSingleDualPulsing,
    IRegulationModeMultiLevelPulsing,
    IRegulationMode,
    IControlMode,
    ISetpoint,
    ISetpointDualLevelPulsing,
    IExternalReadbackBias,
    IUnitInfo,
    IGeneratorReadings,
    IFenneRo,
    IProcessStatus,
    IFaultsWarnings,
    IBasicViewDualPulsing,
    IBasicViewStandard,
    ISerialPort,
    INetwork,
    IWatchdog,
    IPowerLimits,
    ISetPointRampingMultiLevelPulsing,
    IRampingMemoryMode,
    IRealTimeClock,
    IRecipe,
    IEditRecipeDualPulsing,
    IEditRecipe,
    IPINReadOnly,
    IArcConfiguration,
    IArcStatus,
    ICexControl,
    IPulsingMode,
    IPulsingParameters,
    ISyncDelayDualPulsing,
    ISlaveDualPulsing,
    IPulsingOutput,
    IPulseMeasurementDelays,
    IPulsingCapabilities,
    IMeasuredPulsingParameters,
    IPowerEdgeRampingDualPulsing,
    IFrequencyEdgeRampingDualPulsing,
    IFastIgnition,
    IFastIgnitionTuning,
    IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic,
    ITuningParametersDualLevelPulsing,
    IGammaThresholdMultiLevelPulsing,
    IIgnitionMode,
    IFrequencyStepMultiLevelPulsing,
    IFrequencyStep,
    IFrequencyStepGain,
    IFrequencyTuningModeVarToFixedSolo,
    IDualPulsingParamConsolidated,
    ISmithChart,
    ILogging,
    IMonitor,
    IStatisticsDisplay,
    IStatisticsPulsingSampleTimeWindow,
    IFastDAQ,
    IPINEdit,
    ILoopOperation,
    IDACSlider,
    IMotherboardOnboardADC,
    IMainBoostADC,
    IBuckADC,
    IRFControlADC,
    IMeasurementData,
    IMeasurementCorrectionFactors,
    IUserCardBase,
    IInputLatchData,
    IOutputLatchData,
    IUserCardSetpointInput,
    IUserCardDCBiasInput,
    IForwardPowerDAC,
    IReflectedPowerDAC,
    IDeliveredPowerDAC,
    IColdplateWaterThermistor,
    IBoostThermistor,
    IBuckThermistor,
    IRFControlThermistor,
    IRegisterEditor,
    IDCSectionFPGA,
    IMaskedFaultsNV,
    IPerformanceMonitorStatistics,
    IFanOperation4,
    IFanSpeed4SingleCommand,
    IFanAirFlow,
    ILEDPanel,
    IACLine3Phase,
    IDCVoltageCurrent,
    IBuckLEM,
    IPhaseOffsetCalibration,
    IOutputAmplitudeScaleFactor,
    IOutputPhaseCalibrationValue,
    IDCFaultLog,
    IEEPROMDigitalSignature,
    IEEPROM,
    ITuningLogDualPulsing,
    ITuningLog,
    ISweepLog,
    IResetStatistics,
    IDataLogging,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,
    IAutoRunDualPulsing,
    IAutoRun,
    IEasyButton
    {
        // Both branches add the same four controls, in the same order, at half width, with a
        // flow-break dummy after the second control. Only the container differs: the dual-pulsing
        // one is set through its Flow property, the standard page through FlowDirection. Any
        // change to the set or order of controls has to be made in both branches, or dual-pulsing
        // and standard units will show different pages.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // The dual-pulse state-dependent container is used only when Features.DualPulsing
                // is set; its direction is set through Flow, not FlowDirection.
                var result = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };
                var ignitionMode = new IgnitionModeControl(this);
                result.AddControl(ignitionMode, WidthAdjust.HalfWidth);
                var frequencyStepMultiLevelPulsing = new FrequencyStepMultiLevelPulsingControl(this);
                result.AddControl(frequencyStepMultiLevelPulsing, WidthAdjust.HalfWidth);
                // The dummy inserts a break between the ignition/frequency-step pair and the
                // gain/tuning-mode pair; the else branch places it at the same point.
                result.AddFlowBreakDummy();
                var frequencyStepGain = new FrequencyStepGainControl(this);
                result.AddControl(frequencyStepGain, WidthAdjust.HalfWidth);
                var frequencyTuningModeVarToFixedSolo = new FrequencyTuningModeVarToFixedSoloControl(this);
                result.AddControl(frequencyTuningModeVarToFixedSolo, WidthAdjust.HalfWidth);
                return result;
            }
            else
            {
                // On units without dual pulsing, the same controls go into a plain configuration
                // page laid out top-down.
                var result = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
                var ignitionMode = new IgnitionModeControl(this);
                result.AddControl(ignitionMode, WidthAdjust.HalfWidth);
                var frequencyStepMultiLevelPulsing = new FrequencyStepMultiLevelPulsingControl(this);
                result.AddControl(frequencyStepMultiLevelPulsing, WidthAdjust.HalfWidth);
                result.AddFlowBreakDummy();
                var frequencyStepGain = new FrequencyStepGainControl(this);
                result.AddControl(frequencyStepGain, WidthAdjust.HalfWidth);
                var frequencyTuningModeVarToFixedSolo = new FrequencyTuningModeVarToFixedSoloControl(this);
                result.AddControl(frequencyTuningModeVarToFixedSolo, WidthAdjust.HalfWidth);
                return result;
            }
        }

        // The edit-recipe form is built first by GetEditRecipeForm and handed to the recipe
        // control. In this class that form is always the dual-pulsing variant.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // No Features check here: the dual-pulsing editor is returned whatever
        // Features.DualPulsing holds.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm(this);
        }

        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // The PIN configuration tab is read-only here; the editable PINControl appears only on the
        // Technical form's PIN tab.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50, 0);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The statistics form is assembled from two controls, each built with the device: the
        // dual-pulsing statistics display and the pulsing sample-time-window control.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsPulsingSampleTimeWindowControl(this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm(this);
        }

        // Every tab's control is built by its getter while this form is constructed, not when the
        // tab is opened. The LED Panel tab is added only when Features.LED is set, and the CEX tab
        // only when Features.CEX is set. The boolean third argument is true for Control Loop,
        // Masked Faults, Performance Monitor, LED Panel and DC Fault Log, and false for the rest.
        protected override ElvoZo GetTechnicalForm()
        {
            var form = new TechnicalForm();
            form.AddTab("PIN", GetPINTechnicalControl(), false);
            form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            form.AddTab("DMA", GetDMATechnicalControl(), false);
            form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            form.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            form.AddTab("Fan", GetFanTechnicalControl(), false);
            if (Features.LED)
            {
                form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            form.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
            if (Features.CEX)
            {
                form.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            form.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            return form;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // Two DAC sliders for DAC device 1 are added to the loop-operation control, state 1 first
        // and then state 0. Only the state-1 slider sets Channel (to 1). The state-0 slider keeps
        // whatever Channel value DACSliderBaseControl starts with.
        protected override Control GetControlLoopTechnicalControl()
        {
            var result = new LoopOperationControl(this);
            var gen1S1 = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                Channel = 1,
                DACName = "Power Control DAC State 1"
            };
            result.AddControl(gen1S1);
            var gen1S0 = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                DACName = "Power Control DAC State 0"
            };
            result.AddControl(gen1S0);
            return result;
        }

        // Places the four SPI-bus ADC readouts, all at width None, in an auto-refresh layout in
        // this order: motherboard onboard, buck, RF control, main boost.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            var result = new AutoRefreshFlowLayoutBase();
            var motherboardOnboardADC = new MotherboardOnboardADCControl(this);
            result.AddControl(motherboardOnboardADC, None);
            var buckADC = new BuckADCControl(this);
            result.AddControl(buckADC, None);
            var rFControlADC = new RFControlADCControl(this);
            result.AddControl(rFControlADC, None);
            var mainBoostADC = new MainBoostADCControl(this);
            result.AddControl(mainBoostADC, None);
            return result;
        }

        // Centres two measurement controls on a technical page: the data readout first, then the
        // correction factors.
        protected override Control GetMeasurementTechnicalControl()
        {
            var layout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var DataControl = new MeasurementDataControl(this);
            layout.AddControl(DataControl, None);

            var CorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            layout.AddControl(CorrectionFactorsControl, None);

            return layout;
        }

        // The two latch-data controls go in the latched area at half width each. The two user-card
        // inputs and the power DAC outputs go in at full width. The delivered-power DAC is added
        // only when the ninth PIN character (index 8) is '8'. With that character the card shows
        // three output DACs (forward, reflected, delivered); otherwise it shows two.
        protected override Control GetUserCardTechnicalControl()
        {
            var result = new UserCardBaseControl(this);
            var inputLatchDataControl = new InputLatchDataControl(this);
            result.AddLatchedControl(inputLatchDataControl, HalfWidth);
            var outputLatchDataControl = new OutputLatchDataControl(this);
            result.AddLatchedControl(outputLatchDataControl, HalfWidth);
            var setpointInput = new UserCardSetpointInputControl(this);
            result.AddInputControl(setpointInput, FullWidth);
            var dcBiasInput = new UserCardDCBiasInputControl(this);
            result.AddInputControl(dcBiasInput, FullWidth);
            var forwardPowerDAC = new ForwardPowerDACControl(this);
            result.AddOutputControl(forwardPowerDAC, FullWidth);
            var reflectedPowerDAC = new ReflectedPowerDACControl(this);
            result.AddOutputControl(reflectedPowerDAC, FullWidth);
            // Index 8 is the ninth character of PIN; only the literal character '8' there adds the
            // delivered-power output.
            if (PIN[8] == '8')
            {
                var deliveredPowerDAC = new DeliveredPowerDACControl(this);
                result.AddOutputControl(deliveredPowerDAC, FullWidth);
            }
            return result;
        }

        // The coldplate water thermistor is always first. The first PIN character then picks
        // between two sets of boost, buck and RF-control thermistor controls. For example, a PIN
        // starting with 'B' gets the BoostThermistor6HalfBridge3, BuckThermistor6 and
        // RFControlThermistor6 controls; any other first character gets the plain Boost, Buck and
        // RFControl thermistor controls. The fully qualified type names resolve to the same
        // namespaces as the using directives above.
        protected override Control GetThermistorTechnicalControl()
        {
            var result = new VFP.Forms.Technical.TechnicalPageFlowLayout();
            result.Alignment = VFP.Forms.Common.PanelAlignment.Center;
            result.FlowDirection = FlowDirection.TopDown;

            var ColdPlateWaterThermistor = new VFP.Forms.Technical.Thermistor.ColdplateWaterThermistorControl(this);
            result.AddControl(ColdPlateWaterThermistor, None);

            if (PIN[0] == 'B')
            {
                var boostThermistor = new VFP.Forms.Technical.Thermistor.BoostThermistor6HalfBridge3Control(this);
                result.AddControl(boostThermistor, None);
                // Both branches put the flow break after the boost thermistor, so buck and RF
                // control start a new run regardless of which set is shown.
                result.AddFlowBreakDummy();

                var buckThermistor = new VFP.Forms.Technical.Thermistor.BuckThermistor6Control(this);
                result.AddControl(buckThermistor, None);

                var rfhermistor = new VFP.Forms.Technical.Thermistor.RFControlThermistor6Control(this);
                result.AddControl(rfhermistor, None);
            }
            else
            {
                var boostThermistor = new VFP.Forms.Technical.Thermistor.BoostThermistorControl(this);
                result.AddControl(boostThermistor, None);
                result.AddFlowBreakDummy();

                var buckThermistor = new VFP.Forms.Technical.Thermistor.BuckThermistorControl(this);
                result.AddControl(buckThermistor, None);

                var rfhermistor = new VFP.Forms.Technical.Thermistor.RFControlThermistorControl(this);
                result.AddControl(rfhermistor, None);
            }
            return result;
        }

        // Centres the register editor and the DC-section FPGA RF control on the DMA page, in that
        // order.
        protected override Control GetDMATechnicalControl()
        {
            var layout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var registerEditorControl = new RegisterEditorControl(this);
            layout.AddControl(registerEditorControl, None);

            var DCSectionFPGARFEditor = new DCSectionFPGARFControl(this);
            layout.AddControl(DCSectionFPGARFEditor, None);

            return layout;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        // The fan command control sits directly on the page. The speed and airflow controls are
        // nested inside an AutoRefreshGroupBase, so only those two belong to the refreshing group.
        // The command control and the group both use AnchorStyles.None and are added in that order
        // on a centred, top-down page.
        protected override Control GetFanTechnicalControl()
        {
            var result = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };
            var commandControl = new FanOperation4Control(this);
            commandControl.Anchor = AnchorStyles.None;
            // This group is created without the device; only the controls placed inside it receive
            // this.
            var refreshControl = new AutoRefreshGroupBase();
            refreshControl.Anchor = AnchorStyles.None;
            var speedControl = new FanSpeed4SingleCommandControl(this);
            refreshControl.AddControl(speedControl);
            var airflowControl = new FanAirFlowControl(this);
            refreshControl.AddControl(airflowControl);
            result.AddControl(commandControl, None);
            result.AddControl(refreshControl, None);
            return result;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // In the auto-refresh layout, the AC line and DC voltage/current readouts sit before the
        // flow break and the buck LEM readout after it.
        protected override Control GetDCSectionTechnicalControl()
        {
            var result = new AutoRefreshFlowLayoutBase();
            var aCLine = new ACLine3PhaseControl(this);
            result.AddControl(aCLine, None);
            var dcVoltageCurrent = new DCVoltageCurrentControl(this);
            result.AddControl(dcVoltageCurrent, None);
            result.AddFlowBreakDummy();
            var buckLem = new BuckLEMControl(this);
            result.AddControl(buckLem, None);
            return result;
        }

        // GetTechnicalForm calls this only when Features.CEX is set. It centres the phase-offset
        // calibration, output amplitude scale factor and output phase calibration controls, in
        // that order.
        protected override Control GetCEXTechnicalControl()
        {
            var result = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            result.AddControl(phaseOffsetCalibrationControl, None);

            var outputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            result.AddControl(outputAmplitudeScaleFactor, None);

            var outputPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            result.AddControl(outputPhaseCalibrationValue, None);

            return result;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        // Builds the EEPROM form with Endian.Big; GetEasyButtonForm passes the same value.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        // Returns the dual-pulsing tuning log only when Features.DualPulsing is set and the
        // standard tuning log otherwise, unlike the auto-run and edit-recipe getters, which do not
        // check the flag.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            return new TuningLogForm(this);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // The internal and communication logging controls are created separately and attached
        // through the two setters after the form exists, so the form is already constructed before
        // either control is handed to it.
        protected override ElvoZo GetDataLoggingForm()
        {
            var form = new DataLoggingForm(this);
            var internalLog = new InternalDataLoggingControl(this);
            var communicationLog = new CommunicationDataLoggingControl(this);
            form.SetInternalLogControl(internalLog);
            form.SetCommunicationLogControl(communicationLog);
            return form;
        }

        // Always returns the dual-pulsing auto-run form; Features.DualPulsing is not checked.
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }

        // Rebuilds the device's lookup tables in a fixed order: control modes, then ignition
        // modes, then latch entries.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
        }

        // Clearing first means a repeat call rebuilds the table from the current Features flags
        // instead of adding to the old entries. Host (0x02) and User (0x04) are always present;
        // DeviceNet (0x10) and EtherCAT (0x20) are added only when their flags are set. For
        // example, a unit with EtherCAT but no DeviceNet ends up with 0x02, 0x04 and 0x20. Each
        // code is a distinct single bit.
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        // Clears the ignition-mode table and refills it with codes 0x0 Fixed, 0x1 Variable and 0x2
        // Scan. Code 0x3 Fast is added only when Features.FastIgnition is set, so a unit without
        // that flag offers three modes (codes 0 to 2) and one with it offers four.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0x0, "Fixed");
            IgnitionModes.Add(0x1, "Variable");
            IgnitionModes.Add(0x2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(0x3, "Fast");
            }
        }
    }
}
