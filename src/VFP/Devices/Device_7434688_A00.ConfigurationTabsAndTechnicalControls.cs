/*
 * Builds the configuration sub-tabs, the tool forms and the Technical form's pages for this
 * device, as controls and forms laid out in flow panels. Every factory method makes new instances
 * on each call and passes the device itself (`this`), so each control works through the interfaces
 * this class declares. The flags on `Features` (DualPulsing, Tuning, LED, CEX) and single
 * characters of `PIN` decide which controls or tabs are included. `GetTechnicalForm` is the one
 * method that calls the others: it calls the technical page factories in a fixed order to fill the
 * form's tabs. The `override` members replace factories of `AEDevice`, and the `protected virtual`
 * ones let a derived device swap a page.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.EasyButton;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical;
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

namespace VFP.Devices
{
    partial class Device_7434688_A00 : AEDevice
        , IPowerOnOff
        , IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing
        , IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IExternalReadbackBias
        , IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings
        , IBasicViewDualPulsing, IBasicViewStandard
        , ISerialPort, INetwork
        , IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits
        , IRealTimeClock
        , IRecipe, IEditRecipeDualPulsing, IEditRecipe
        , IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl
        , IUserReadbackFilterConfig, IUserCardLowScale
        , ISyncDelayDualPulsing, IPulsingMode, IPulsingParameters, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,  IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing
        , IFastIgnition, IFastIgnitionTuning
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing
        , IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo
        , IDualPulsingParamConsolidated
        , ISmithChart, ILogging, IMonitor
        , IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow
        , IFastDAQ
        , IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors
        , IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC
        , IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor
        , IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel
        , IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue
        , IDCFaultLog
        , IEEPROMDigitalSignature, IEEPROM
        , ITuningLogDualPulsing, ITuningLog
        , ISweepLog
        , IResetStatistics
        , IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging
        , IAutoRunDualPulsing, IAutoRun
        , IEasyButton
    {
        // Returns the Basic frequency sub-tab, using a dual-pulse container when the device
        // supports dual pulsing and a plain configuration page otherwise.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // The dual-pulsing branch returns early, so the single-level layout further down is
            // built only when `Features.DualPulsing` is false.
            if (Features.DualPulsing)
            {
                // Controls are laid out left to right, so each pair of half-width controls shares
                // a row: On beside Off, then tuning beside gamma.
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.LeftToRight;

                // The same control type is created twice and told its pulse level through `State`,
                // cast to a byte from `PulsingStateLevel`; one instance shows the On level and the
                // other the Off level.
                var on = new FrequencyBasicMultiLevelPulsingControl(this);
                on.State = (byte)PulsingStateLevel.On;
                var off = new FrequencyBasicMultiLevelPulsingControl(this);
                off.State = (byte)PulsingStateLevel.Off;
                flow.AddControl(on, WidthAdjust.HalfWidth);
                flow.AddControl(off, WidthAdjust.HalfWidth);

                // The tuning and gamma-threshold controls are added only when the device has the
                // Tuning feature, so without it the dual-pulse page holds just the On/Off pair.
                if (Features.Tuning)
                {
                    var tuning = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(tuning, WidthAdjust.HalfWidth);

                    var gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    flow.AddControl(gamma, WidthAdjust.HalfWidth);
                }

                return flow;
            }

            // The single-level page has one half-width `FrequencyBasicControl` in place of the
            // On/Off pair.
            var panel = new ConfigurationPageFlowLayout();
            panel.FlowDirection = FlowDirection.LeftToRight;

            var fbas = new FrequencyBasicControl(this);
            panel.AddControl(fbas, WidthAdjust.HalfWidth);

            if (Features.Tuning)
            {
                // The flow break starts a new row, so the tuning and gamma controls sit together
                // below the basic frequency control and not beside it.
                panel.AddFlowBreakDummy();

                var tuning = new TuningParametersDualLevelPulsingControl(this);
                panel.AddControl(tuning, WidthAdjust.HalfWidth);

                var gamma = new GammaThresholdMultiLevelPulsingControl(this);
                panel.AddControl(gamma, WidthAdjust.HalfWidth);
            }

            return panel;
        }

        // Returns the Advanced frequency sub-tab, laid out top to bottom in two columns split by a
        // flow break: ignition mode and frequency step first, then step gain and the tuning mode
        // control.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Both branches add the same four controls in the same order. Only the container
            // differs: the dual-pulse layout class when `Features.DualPulsing` is set, a plain
            // configuration page otherwise.
            if (Features.DualPulsing)
            {
                var flow = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

                var ignition = new IgnitionModeControl(this);
                flow.AddControl(ignition, WidthAdjust.HalfWidth);

                var steps = new FrequencyStepMultiLevelPulsingControl(this);
                flow.AddControl(steps, WidthAdjust.HalfWidth);

                flow.AddFlowBreakDummy();

                var gain = new FrequencyStepGainControl(this);
                flow.AddControl(gain, WidthAdjust.HalfWidth);

                var trackingMode = new FrequencyTuningModeVarToFixedSoloControl(this);
                flow.AddControl(trackingMode, WidthAdjust.HalfWidth);

                return flow;
            }

            // The `_2` names only keep these locals apart from the ones declared in the
            // dual-pulsing block above.
            var panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var ignition_2 = new IgnitionModeControl(this);
            panel.AddControl(ignition_2, WidthAdjust.HalfWidth);

            var steps_2 = new FrequencyStepMultiLevelPulsingControl(this);
            panel.AddControl(steps_2, WidthAdjust.HalfWidth);

            panel.AddFlowBreakDummy();

            var gain_2 = new FrequencyStepGainControl(this);
            panel.AddControl(gain_2, WidthAdjust.HalfWidth);

            var trackingMode_2 = new FrequencyTuningModeVarToFixedSoloControl(this);
            panel.AddControl(trackingMode_2, WidthAdjust.HalfWidth);

            return panel;
        }

        // The recipe tab gets its edit form from `GetEditRecipeForm`, so a derived device that
        // overrides only that method also changes the form this tab opens.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // Always returns the dual-pulsing recipe editor, whatever `Features.DualPulsing` is set
        // to.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm(this);
        }

        // The dual-pulsing tab is a single consolidated control, with no feature check in this
        // method.
        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // The PIN configuration tab is read-only here. The editable `PINControl` is used only on
        // the Technical form.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        // Stacks the user readback filter settings above the low-scale settings, both at their own
        // width (`WidthAdjust.None`).
        protected override Control GetUserCardTabControl()
        {
            var panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var userReadbackFilter = new UserReadbackFilterConfigControl(this);
            panel.AddControl(userReadbackFilter, WidthAdjust.None);

            var lowScale = new UserCardLowScaleControl(this);
            panel.AddControl(lowScale, WidthAdjust.None);

            return panel;
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // Both numeric arguments are fixed constants passed as doubles, so every Smith chart
            // opened for this device uses the same values.
            return new SmithChartForm(this, 50d, 0d);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is built from two parts: a dual-pulsing display control and a
            // dual-pulsing time-window parameters control, both bound to this device.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingTimeWindowControl(this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm(this);
        }

        // Builds the Technical form by adding one tab per page factory. Tabs appear in the order
        // of these calls, and each page is built as soon as the form is built. The third `AddTab`
        // argument is fixed per tab here and is true for Control Loop, Masked Faults, Performance
        // Monitor, LED Panel and DC Fault Log.
        protected override ElvoZo GetTechnicalForm()
        {
            var form = new Forms.Technical.TechnicalForm();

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
            // The LED Panel tab is added only when `Features.LED` is set. When it is added, it
            // comes between Fan and DC Section.
            if (Features.LED)
                form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            form.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
            // The CEX tab is added only when `Features.CEX` is set, so the DC Fault Log is always
            // the last tab either way.
            if (Features.CEX)
                form.AddTab("CEX", GetCEXTechnicalControl(), false);
            form.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);

            return form;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // The loop operation control holds three DAC sliders, each capped at 0x0fff (4095). The
        // two RF drive sliders use DAC device 3 and differ by channel. The DC rail slider uses
        // device 1, channel 1.
        protected override Control GetControlLoopTechnicalControl()
        {
            var panel = new LoopOperationControl(this);

            // `Channel` is not set on this slider, so it keeps whatever default
            // `DACSliderBaseControl` gives it, while the next slider sets channel 1 explicitly.
            var rfDriveDACCh0 = new DACSliderBaseControl(this);
            rfDriveDACCh0.DACDevice = 3;
            rfDriveDACCh0.DACName = "RF Drive DAC CH0";
            rfDriveDACCh0.Maximum = 0x0fff;
            panel.AddControl(rfDriveDACCh0);

            var rfDriveDACCh1 = new DACSliderBaseControl(this);
            rfDriveDACCh1.DACDevice = 3;
            rfDriveDACCh1.Channel = 1;
            rfDriveDACCh1.DACName = "RF Drive DAC CH1";
            rfDriveDACCh1.Maximum = 0x0fff;
            panel.AddControl(rfDriveDACCh1);

            var dcRailDAC = new DACSliderBaseControl(this);
            dcRailDAC.DACDevice = 1;
            dcRailDAC.Channel = 1;
            dcRailDAC.DACName = "DC Rail DAC";
            dcRailDAC.Maximum = 0x0fff;
            panel.AddControl(dcRailDAC);

            return panel;
        }

        // Shows four groups of SPI-bus ADC readings (motherboard, buck, main boost and the buck
        // ADC25 set) in an auto-refreshing flow panel, in that order and at their own widths.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            var spiBusPanel = new AutoRefreshFlowLayoutBase();

            var motherboardADCs = new MotherboardOnboardADCControl(this);
            spiBusPanel.AddControl(motherboardADCs, WidthAdjust.None);

            var buckADCs = new BuckADCControl(this);
            spiBusPanel.AddControl(buckADCs, WidthAdjust.None);

            var mainBoostADCs = new MainBoostADCControl(this);
            spiBusPanel.AddControl(mainBoostADCs, WidthAdjust.None);

            var buckADC25s = new BuckADC25Control(this);
            spiBusPanel.AddControl(buckADC25s, WidthAdjust.None);

            return spiBusPanel;
        }

        // Puts live measurement data and the measurement correction factors side by side on a
        // centred technical page.
        protected override Control GetMeasurementTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var measurementData = new MeasurementDataControl(this);
            panel.AddControl(measurementData, WidthAdjust.None);

            var correctionFactors = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(correctionFactors, WidthAdjust.None);

            return panel;
        }

        // Fills the user card page's three sections. The input and output latch data go into the
        // latched section at half width. Setpoint and DC bias go into the input section, and the
        // forward and reflected power DACs go into the output section, all at full width.
        protected override Control GetUserCardTechnicalControl()
        {
            var userCardPanel = new UserCardBaseControl(this);

            var latchedData = new InputLatchDataControl(this);
            userCardPanel.AddLatchedControl(latchedData, WidthAdjust.HalfWidth);

            var outputLatchData = new OutputLatchDataControl(this);
            userCardPanel.AddLatchedControl(outputLatchData, WidthAdjust.HalfWidth);

            var seutpoint = new UserCardSetpointInputControl(this);
            userCardPanel.AddInputControl(seutpoint, WidthAdjust.FullWidth);

            var dcBias = new UserCardDCBiasInputControl(this);
            userCardPanel.AddInputControl(dcBias, WidthAdjust.FullWidth);

            var forwardDAC = new ForwardPowerDACControl(this);
            userCardPanel.AddOutputControl(forwardDAC, WidthAdjust.FullWidth);

            var reflectedDAC = new ReflectedPowerDACControl(this);
            userCardPanel.AddOutputControl(reflectedDAC, WidthAdjust.FullWidth);

            // The delivered-power DAC control is added only when the PIN character at index 8 is
            // '8'. Otherwise the output section shows only the forward and reflected DACs.
            if (PIN[8] == '8')
            {
                var deliveredDAC = new DeliveredPowerDACControl(this);
                userCardPanel.AddOutputControl(deliveredDAC, WidthAdjust.FullWidth);
            }

            return userCardPanel;
        }

        // The coldplate water thermistor is always shown first. Which boost and buck thermistor
        // controls follow depends on the first PIN character.
        protected override Control GetThermistorTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout();
            panel.Alignment = PanelAlignment.Center;
            panel.FlowDirection = FlowDirection.TopDown;

            var coldplate = new ColdplateWaterThermistorControl(this);
            panel.AddControl(coldplate, WidthAdjust.None);

            // When `PIN[0]` is 'B', the boost and buck thermistor controls are the `6HalfBridge3`
            // and `6` types. Any other first character uses the base boost and buck controls.
            if (PIN[0] == 'B')
            {
                var boost = new BoostThermistor6HalfBridge3Control(this);
                panel.AddControl(boost, WidthAdjust.None);

                // The flow break puts the buck thermistor in a new column of this top-down layout,
                // separate from the coldplate and boost controls.
                panel.AddFlowBreakDummy();

                var buck = new BuckThermistor6Control(this);
                panel.AddControl(buck, WidthAdjust.None);
            }
            else
            {
                var boost = new BoostThermistorControl(this);
                panel.AddControl(boost, WidthAdjust.None);

                panel.AddFlowBreakDummy();

                var buck = new BuckThermistorControl(this);
                panel.AddControl(buck, WidthAdjust.None);
            }

            return panel;
        }

        // The DMA tab pairs the register editor with the DC section FPGA RF control on a centred
        // page.
        protected override Control GetDMATechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var register = new RegisterEditorControl(this);
            panel.AddControl(register, WidthAdjust.None);

            var rf = new DCSectionFPGARFControl(this);
            panel.AddControl(rf, WidthAdjust.None);

            return panel;
        }

        // Masked faults are shown through the non-volatile (`NV`) control type, as its single page
        // control.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        // Builds a centred top-down page. The fan operation control comes first, then one
        // auto-refresh group that holds both the fan speed and the air flow controls.
        protected override Control GetFanTechnicalControl()
        {
            // vertical flow layout panel
            // Fan 4 Operation
            // Fan 4 Speed
            // Air Flow control
            var panel = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };

            var operation = new FanOperation4Control(this);
            // Both the operation control and the data group are anchored to no edge, so neither is
            // stretched by the panel.
            operation.Anchor = AnchorStyles.None;
            // Speed and air flow go into a shared `AutoRefreshGroupBase` and are not added to the
            // panel directly. The operation control is added on its own, outside that group.
            var data = new AutoRefreshGroupBase();
            data.Anchor = AnchorStyles.None;
            var speed = new FanSpeed4SingleCommandControl(this);
            data.AddControl(speed);
            var airFlow = new FanAirFlowControl(this);
            data.AddControl(airFlow);

            panel.AddControl(operation, WidthAdjust.None);
            panel.AddControl(data, WidthAdjust.None);

            return panel;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // The DC section page shows the three-phase AC line and the DC voltage/current controls
        // first, then the buck LEM control after a flow break, in an auto-refreshing panel.
        protected override Control GetDCSectionTechnicalControl()
        {
            var panel = new AutoRefreshFlowLayoutBase();

            var ac = new ACLine3PhaseControl(this);
            panel.AddControl(ac, WidthAdjust.None);

            var dc = new DCVoltageCurrentControl(this);
            panel.AddControl(dc, WidthAdjust.None);

            // The break moves the buck LEM control onto its own row (or column), after the AC and
            // DC readings.
            panel.AddFlowBreakDummy();

            var buckLEM = new BuckLEMControl(this);
            panel.AddControl(buckLEM, WidthAdjust.None);

            return panel;
        }
    }
}
