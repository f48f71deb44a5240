/*
 * Builds the Windows Forms controls and forms this device shows for its configuration sub-tabs,
 * main menu entries and technical tabs. The partial class implements a long list of capability
 * interfaces. Each builder passes the device itself, usually cast to one of those interfaces, into
 * a control's constructor, so one device instance backs every page. Several builders branch on
 * Features flags (DualPulsing, Tuning, LED, CEX) or on single characters of the PIN string to
 * choose which controls appear. Composite pages create a layout container and call AddControl in
 * the order the controls should flow, with AddFlowBreakDummy splitting the flow. GetTechnicalForm
 * ties the technical builders together by calling each one and adding its result as a named tab.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434665_B00 : AEDevice,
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
        IPowerLimitsCorrectionCoeff,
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
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,

        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,

        IFastIgnition,
        IFastIgnitionTuning,
        IDualPulsingParamConsolidated,

        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingTimeWindow,

        IFastDAQ,

        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IBuckADC25,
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
        #region Configuration tabs

        // Builds the basic frequency sub-tab. With Features.DualPulsing set, it uses a
        // state-dependent layout holding two FrequencyBasicMultiLevelPulsingControl instances, one
        // per pulse state. Otherwise it puts a single FrequencyBasicControl in a plain page
        // layout. In both branches, Features.Tuning appends the same dual-level tuning and gamma
        // threshold controls after the frequency controls.
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase config = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Left-to-right flow with half-width controls lets the high and low state controls
                // sit next to each other in call order.
                config.Flow = System.Windows.Forms.FlowDirection.LeftToRight;
                FrequencyBasicMultiLevelPulsingControl highPower = new FrequencyBasicMultiLevelPulsingControl(
                    (IFrequencyBasicMultiLevelPulsing)this);
                // Both instances wrap the same IFrequencyBasicMultiLevelPulsing view of the
                // device, so State is the only setting that tells them apart: 1 for this first
                // instance and 0 for the second.
                highPower.State = 1;
                FrequencyBasicMultiLevelPulsingControl lowPower = new FrequencyBasicMultiLevelPulsingControl(
                    (IFrequencyBasicMultiLevelPulsing)this);
                lowPower.State = 0;
                // The State 1 control is added before the State 0 control, so it comes first in
                // the flow.
                config.AddControl(highPower, WidthAdjust.HalfWidth);
                config.AddControl(lowPower, WidthAdjust.HalfWidth);
                
                // These are the same control classes and interfaces used in the non-dual branch. A
                // change to the tuning controls therefore has to be made in both branches to keep
                // the two layouts matching.
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl tuning = new TuningParametersDualLevelPulsingControl(
                        (ITuningParametersDualLevelPulsing)this);
                    config.AddControl(tuning, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(
                        (IGammaThresholdMultiLevelPulsing)this);
                    config.AddControl(gamma, WidthAdjust.HalfWidth);
                }
                
                return config;
            }
            else
            {
                // Without dual pulsing, only one frequency control is needed, so a plain
                // ConfigurationPageFlowLayout replaces the state-dependent container.
                ConfigurationPageFlowLayout config = new ConfigurationPageFlowLayout();
                config.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                FrequencyBasicControl basic = new FrequencyBasicControl((IFrequencyBasic)this);
                config.AddControl(basic, WidthAdjust.HalfWidth);
                
                if (Features.Tuning)
                {
                    // AddFlowBreakDummy is called only in this branch, between the single
                    // half-width basic control and the tuning controls. The dual branch has no
                    // break at this point and already holds two half-width controls before tuning
                    // is added.
                    config.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tuning = new TuningParametersDualLevelPulsingControl(
                        (ITuningParametersDualLevelPulsing)this);
                    config.AddControl(tuning, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(
                        (IGammaThresholdMultiLevelPulsing)this);
                    config.AddControl(gamma, WidthAdjust.HalfWidth);
                }
                
                return config;
            }
        }

        // Builds the advanced frequency sub-tab. Both branches add the same four controls in the
        // same order: ignition mode and frequency step, then a flow break, then step gain and
        // tuning mode. Only the container differs: a state-dependent layout when
        // Features.DualPulsing is set, a plain page layout otherwise. Any change to the control
        // list has to be repeated in both branches.
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // Flow is set to TopDown through an object initializer, so the controls are placed
                // down the page in the order AddControl is called.
                ConfigurationDualPulseStateDependentFlowLayoutBase config = new ConfigurationDualPulseStateDependentFlowLayoutBase() 
                    { Flow = System.Windows.Forms.FlowDirection.TopDown };

                IgnitionModeControl ignitionMode = new IgnitionModeControl((IIgnitionMode)this);
                config.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl steppingTime = new FrequencyStepMultiLevelPulsingControl(
                    (IFrequencyStepMultiLevelPulsing)this);
                config.AddControl(steppingTime, WidthAdjust.HalfWidth);
                // The break separates the ignition and stepping pair from the step gain and tuning
                // mode pair.
                config.AddFlowBreakDummy();

                FrequencyStepGainControl stepGain = new FrequencyStepGainControl((IFrequencyStepGain)this);
                config.AddControl(stepGain, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedSoloControl tuningMode = new FrequencyTuningModeVarToFixedSoloControl((IFrequencyTuningModeVarToFixedSolo)this);
                config.AddControl(tuningMode, WidthAdjust.HalfWidth);

                return config;
            }
            else
            {
                // The plain layout sets FlowDirection rather than Flow, which is the property name
                // the state-dependent container uses.
                ConfigurationPageFlowLayout config = new ConfigurationPageFlowLayout() 
                { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

                IgnitionModeControl ignitionMode = new IgnitionModeControl((IIgnitionMode)this);
                config.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                // The multi-level pulsing step control is used here too, even though dual pulsing
                // is off; only the container changes with Features.DualPulsing.
                FrequencyStepMultiLevelPulsingControl steppingTime = new FrequencyStepMultiLevelPulsingControl(
                    (IFrequencyStepMultiLevelPulsing)this);
                config.AddControl(steppingTime, WidthAdjust.HalfWidth);
                config.AddFlowBreakDummy();

                FrequencyStepGainControl stepGain = new FrequencyStepGainControl((IFrequencyStepGain)this);
                config.AddControl(stepGain, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedSoloControl tuningMode = new FrequencyTuningModeVarToFixedSoloControl((IFrequencyTuningModeVarToFixedSolo)this);
                config.AddControl(tuningMode, WidthAdjust.HalfWidth);

                return config;
            }
        }

        // Wraps the device's IRecipe view and hands RecipeControl the form returned by the virtual
        // GetEditRecipeForm. An override of that method therefore changes which editor this tab
        // receives.
        protected virtual Control GetRecipeTabControl()
        {
           return new RecipeControl((IRecipe)this, GetEditRecipeForm());
        }

        // Returns the dual-pulsing recipe editor unconditionally. Unlike the frequency sub-tabs,
        // no Features flag is consulted here, so GetRecipeTabControl always receives
        // EditRecipeDualPulsingForm from this class.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm((IEditRecipeDualPulsing)this);
        }

        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl((IDualPulsingParamConsolidated)this);
        }

        // The configuration PIN tab is read-only over IPINReadOnly. The editable PINControl over
        // IPINEdit appears only on the technical PIN tab built by GetPINTechnicalControl.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl((IPINReadOnly)this);
        }

        protected override Control GetUserCardTabControl()
        {
            // Stacks the readback filter control above the low-scale control in a top-down flow.
            // Both use WidthAdjust.None rather than the half-width setting used on the frequency
            // pages.
            ConfigurationPageFlowLayout columns = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
            UserReadbackFilterConfigControl userReadbackFilter = new UserReadbackFilterConfigControl((IUserReadbackFilterConfig)this);
            columns.AddControl(userReadbackFilter, WidthAdjust.None);
            UserCardLowScaleControl userCardLowScale = new UserCardLowScaleControl((IUserCardLowScale)this);
            columns.AddControl(userCardLowScale, WidthAdjust.None);
            return columns;
        }
        #endregion

        #region Main Menu Functionalities
        // The Smith chart form takes the device directly, not an interface cast, together with the
        // constants 50 and 0.
        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50, 0);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm((ILogging)this);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm((IMonitor)this);
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // StatisticsForm is composed from two controls built here. The first argument is the
            // dual-pulsing statistics display over IStatisticsDisplay. The second is the
            // time-window parameters control over IStatisticsParametersDualPulsingTimeWindow.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl((IStatisticsDisplay)this),
                new StatisticsParametersDualPulsingTimeWindowControl((IStatisticsParametersDualPulsingTimeWindow)this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm((IFastDAQ)this);
        }
        #endregion

        #region Technical Tab

        // Calls each technical builder and adds its control as a named tab, in call order. LED
        // Panel is added only when Features.LED is set and CEX only when Features.CEX is set;
        // every other tab is added unconditionally. The third AddTab argument is true for Control
        // Loop, Masked Faults, Performance Monitor, LED Panel and DC Fault Log, and false for the
        // other tabs.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technical = new TechnicalForm();
            // Each builder call runs while this form is assembled, so every tab's control is
            // constructed up front, before any tab is shown.
            technical.AddTab("PIN", GetPINTechnicalControl(), false);
            technical.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technical.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technical.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technical.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technical.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technical.AddTab("DMA", GetDMATechnicalControl(), false);
            technical.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technical.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            technical.AddTab("Fan", GetFanTechnicalControl(), false);
            // With Features.LED off, the LED Panel builder is never called and the tab is absent,
            // so DC Section directly follows Fan.
            if (Features.LED)
            {
                technical.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            technical.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
            if (Features.CEX)
            {
                technical.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            technical.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            return technical;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl((IPINEdit)this);
        }

        // Builds the control loop page. A LoopOperationControl receives three DAC sliders in
        // order: two on DACDevice 3 and one on DACDevice 1. Each slider has Maximum 4095 and its
        // own display name, and all go through the device's IDACSlider interface.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl operations = new LoopOperationControl((ILoopOperation)this);

            // Channel is not set on this first slider, so it keeps the control's default. The
            // second slider on the same DACDevice sets Channel 1 explicitly, which is what keeps
            // the two apart.
            DACSliderBaseControl txAmp0 = new DACSliderBaseControl((IDACSlider)this);
            txAmp0.DACDevice = 3;
            txAmp0.DACName = "RF Drive DAC CH0";
            txAmp0.Maximum = 4095;
            operations.AddControl(txAmp0);

            DACSliderBaseControl txAmp1 = new DACSliderBaseControl((IDACSlider)this);
            txAmp1.DACDevice = 3;
            txAmp1.Channel = 1;
            txAmp1.DACName = "RF Drive DAC CH1";
            txAmp1.Maximum = 4095;
            operations.AddControl(txAmp1);

            // The DC rail slider uses a different DACDevice from the two RF drive sliders but the
            // same Channel value, 1, as the second one.
            DACSliderBaseControl vOut = new DACSliderBaseControl((IDACSlider)this);
            vOut.DACDevice = 1;
            vOut.Channel = 1;
            vOut.DACName = "DC Rail DAC";
            vOut.Maximum = 4095;
            operations.AddControl(vOut);

            return operations;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The four ADC panels go into an AutoRefreshFlowLayoutBase, the same container type
            // the DC Section page uses. They are added in order: onboard, buck, main boost, then
            // the 25 variant of the buck ADC.
            AutoRefreshFlowLayoutBase SPIBusData = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl onBoardADC = new MotherboardOnboardADCControl((IMotherboardOnboardADC)this);
            SPIBusData.AddControl(onBoardADC, WidthAdjust.None);
            BuckADCControl buck1 = new BuckADCControl((IBuckADC)this);
            SPIBusData.AddControl(buck1, WidthAdjust.None);
            MainBoostADCControl main = new MainBoostADCControl((IMainBoostADC)this);
            SPIBusData.AddControl(main, WidthAdjust.None);
            BuckADC25Control buck2 = new BuckADC25Control((IBuckADC25)this);
            SPIBusData.AddControl(buck2, WidthAdjust.None);

            return SPIBusData;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // Center-aligned page with the measurement data control first, followed by the
            // correction factors control.
            TechnicalPageFlowLayout bench = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            MeasurementDataControl data = new MeasurementDataControl((IMeasurementData)this);
            bench.AddControl(data, WidthAdjust.None);
            MeasurementCorrectionFactorsControl factors = new MeasurementCorrectionFactorsControl((IMeasurementCorrectionFactors)this);
            bench.AddControl(factors, WidthAdjust.None);
            return bench;
        }

        // Splits the user card page into three groups through AddLatchedControl, AddInputControl
        // and AddOutputControl. The latched input and output panels are half width each. The
        // setpoint and DC bias inputs and the DAC outputs are full width.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl userCard = new UserCardBaseControl((IUserCardBase)this);

            InputLatchDataControl latchedInputSignals = new InputLatchDataControl(this);
            userCard.AddLatchedControl(latchedInputSignals, WidthAdjust.HalfWidth);
            OutputLatchDataControl latchedOutputSignals = new OutputLatchDataControl((IOutputLatchData)this);
            userCard.AddLatchedControl(latchedOutputSignals, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl inputSetpoint = new UserCardSetpointInputControl((IUserCardSetpointInput)this);
            userCard.AddInputControl(inputSetpoint, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl inputDCBias = new UserCardDCBiasInputControl((IUserCardDCBiasInput)this);
            userCard.AddInputControl(inputDCBias, WidthAdjust.FullWidth);
            ForwardPowerDACControl outputFWDDAC = new ForwardPowerDACControl((IForwardPowerDAC)this);
            userCard.AddOutputControl(outputFWDDAC, WidthAdjust.FullWidth);
            ReflectedPowerDACControl outputREFDAC = new ReflectedPowerDACControl((IReflectedPowerDAC)this);
            userCard.AddOutputControl(outputREFDAC, WidthAdjust.FullWidth);
            // The delivered power DAC output is added only when the character at index 8 of PIN is
            // '8'; the forward and reflected outputs are always present. PIN is indexed directly
            // at position 8 with no length check here, so it has to hold at least nine characters
            // when this runs.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl outputDELDAC = new DeliveredPowerDACControl((IDeliveredPowerDAC)this);
                userCard.AddOutputControl(outputDELDAC, WidthAdjust.FullWidth);
            }

            return userCard;
        }

        // Builds the thermistor page as a centered top-down flow. The coldplate water control
        // always comes first. A boost and buck pair follows, chosen by the first character of PIN.
        // Both pairs use the same IBoostThermistor and IBuckThermistor interfaces and put a flow
        // break between boost and buck.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout thermActual = new TechnicalPageFlowLayout();
            thermActual.Alignment = PanelAlignment.Center;
            thermActual.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

            ColdplateWaterThermistorControl coldplate = new ColdplateWaterThermistorControl((IColdplateWaterThermistor)this);
            thermActual.AddControl(coldplate, WidthAdjust.None);

            // The comparison is exact and case-sensitive. For example, a PIN starting with 'B'
            // selects the 6HalfBridge3 boost and 6 buck controls, while one starting with 'b' or
            // any other character selects the BoostThermistorControl and BuckThermistorControl
            // pair.
            if (PIN[0] == 'B')
            {
                BoostThermistor6HalfBridge3Control boostRevB = new BoostThermistor6HalfBridge3Control((IBoostThermistor)this);
                thermActual.AddControl(boostRevB, WidthAdjust.None);
                thermActual.AddFlowBreakDummy();
                BuckThermistor6Control buckRewB = new BuckThermistor6Control((IBuckThermistor)this);
                thermActual.AddControl(buckRewB, WidthAdjust.None);
            }
            else
            {
                BoostThermistorControl boost = new BoostThermistorControl((IBoostThermistor)this);
                thermActual.AddControl(boost, WidthAdjust.None);
                thermActual.AddFlowBreakDummy();
                BuckThermistorControl legacyBuck = new BuckThermistorControl((IBuckThermistor)this);
                thermActual.AddControl(legacyBuck, WidthAdjust.None);
            }

            return thermActual;
        }

        protected override Control GetDMATechnicalControl()
        {
            // Center-aligned page with the register editor followed by the DC section FPGA
            // control, both over interfaces of the same device.
            TechnicalPageFlowLayout DMAdebug = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            RegisterEditorControl editor = new RegisterEditorControl((IRegisterEditor)this);
            DMAdebug.AddControl(editor, WidthAdjust.None);
            DCSectionFPGARFControl DCSectionFPGA = new DCSectionFPGARFControl((IDCSectionFPGA)this);
            DMAdebug.AddControl(DCSectionFPGA, WidthAdjust.None);
            return DMAdebug;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl((IMaskedFaultsNV)this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl((IPerformanceMonitorStatistics)this);
        }

        // Builds the fan page as a centered top-down layout with two items: the operation control,
        // then a group holding the speed and air flow controls. Both items are added in that order
        // after they have been fully set up.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout FanLayout = new TechnicalPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown, Alignment = PanelAlignment.Center };
            FanOperation4Control operation = new FanOperation4Control((IFanOperation4)this);
            // AnchorStyles.None on both top-level items means neither one stretches to the
            // layout's edges.
            operation.Anchor = System.Windows.Forms.AnchorStyles.None;
            // Speed and air flow share one auto-refresh group, so together they form a single item
            // in the page layout instead of two.
            AutoRefreshGroupBase fanInfo = new AutoRefreshGroupBase();
            fanInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            FanSpeed4SingleCommandControl speed = new FanSpeed4SingleCommandControl((IFanSpeed4SingleCommand)this);
            fanInfo.AddControl(speed);
            FanAirFlowControl flow = new FanAirFlowControl((IFanAirFlow)this);
            fanInfo.AddControl(flow);
            FanLayout.AddControl(operation, WidthAdjust.None);
            FanLayout.AddControl(fanInfo, WidthAdjust.None);

            return FanLayout;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl((ILEDPanel)this);
        }

        // Builds the DC section page in an auto-refresh flow. The three-phase AC line control and
        // the DC voltage and current control come first. A flow break then sets the buck LEM
        // control apart from them.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshFlowLayoutBase DCSectionMonitor = new AutoRefreshFlowLayoutBase();

            ACLine3PhaseControl inputPower = new ACLine3PhaseControl((IACLine3Phase)this);
            DCSectionMonitor.AddControl(inputPower, WidthAdjust.None);
            DCVoltageCurrentControl DCVC = new DCVoltageCurrentControl((IDCVoltageCurrent)this);
            DCSectionMonitor.AddControl(DCVC, WidthAdjust.None);
            DCSectionMonitor.AddFlowBreakDummy();
            BuckLEMControl buckLEM = new BuckLEMControl((IBuckLEM)this);
            DCSectionMonitor.AddControl(buckLEM, WidthAdjust.None);

            return DCSectionMonitor;
        }
        #endregion
    }
}
