/*
 * Builds the Windows Forms pages, tabs and dialogs for this device model, with one method for each
 * screen. Each method creates new controls or forms and passes `this` to them, so every screen
 * works through the device object itself. Feature flags on `Features` (TwoInverters, LED, CEX,
 * Pulsing, UnlockedFaultSettings), the application mode and one character of `PIN` decide which
 * control variants appear. `GetTechnicalForm` assembles its tabs by calling the per-tab
 * `Get...TechnicalControl` methods further down, in a fixed sequence. None of these methods keeps
 * state between calls, so each call returns a new set of instances.
 */
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;

using VFP.Forms;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PIN;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Main;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Lib;
using VFP.Forms.Common;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using Forms = VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434762_A00 :
        AEDevice,

        // Main form interfaces
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
        IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

        // Configuration form interfaces
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast, IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IDriveStateDetermination, ISplitCW, ISetpointStateSyncing, IAdjustedDriveStart, IHoldFrequencyState1,
        IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration,
        IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,

        // Other form interfaces
        ILogging, ISmithChart, IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync, IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,

        // Technical form interfaces
        IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC,
        IDCSectionADC2, IDCSectionADC1,
        IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IOutputLatchData, IInputLatchData,
        IThermistorResistanceCorrection, IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,

        // EEPROM
        IEEPROMDigitalSignature, IEEPROM,
        IConfigFile,

        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,

        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        // Dual Pulsing Tab
        protected virtual Control GetDualPulsingTabControl()
        {
            // Declared `virtual` rather than `override`, so it does not override a base member,
            // but a derived class can replace it. It returns one consolidated dual-pulsing control
            // bound to this device.
            return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
        }

        // Config File Tab
        protected override Control GetConfigFileTabControl()
        {
            // The config-file tab is a single `DeviceConfigControl`, with no layout holder around
            // it.
            return new DeviceConfigControl(this);
        }

        // General Page
        protected override Control GetGeneralTabControl()
        {
            // The general page stacks its controls vertically because the flow direction is
            // `TopDown`, and each control takes half the page width.
            ConfigurationPageFlowLayout controlHolder = new ConfigurationPageFlowLayout();
            controlHolder.FlowDirection = FlowDirection.TopDown;

            controlHolder.AddControl(new SetpointConfigDualPulsingControl(this),   WidthAdjust.HalfWidth);
            // The unlocked fault latch state control is added only when
            // `Features.UnlockedFaultSettings` is set. Without it, the state control override sits
            // directly below the setpoint configuration control.
            if (Features.UnlockedFaultSettings)
            {
                controlHolder.AddControl(new UnlockedFaultLatchStateControl(this), WidthAdjust.HalfWidth);
            }
            // The order of `AddControl` calls sets the top-down order: setpoint config, then the
            // optional fault latch control, then the state control override.
            controlHolder.AddControl(new StateControlMethodOverrideControl(this),  WidthAdjust.HalfWidth);

            return controlHolder;
        }

        // Reflection Coefficient Tab
        protected override Control GetReflectionCoefficientTabControl()
        {
            // A single reflection coefficient control fills this tab.
            return new ReflectionCoefficientControl(this);
        }

        // Sync Tech Tab
        protected override Control GetSyncTechTabControl()
        {
            // A single sync-tech control fills this tab.
            return new SyncTechControl(this);
        }

        // AutoStability Tab
        protected override Control GetAutoStabilityTabControl()
        {
            // This device uses the extended auto-stability variant,
            // `AutoStabilityExtendedMinusDACControl`, instead of a plain auto-stability control.
            return new AutoStabilityExtendedMinusDACControl(this);
        }


        // Logging Dialog
        protected override ElvoZo GetLoggingForm()
        {
            // Each dialog getter returns a new `ElvoZo`-typed form built around this device. This
            // one returns the logging form.
            return new LoggingForm(this);
        }

        // SmithChart Form
        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form receives the device and a fixed value of 50.0.
            return new SmithChartForm(this, 50.0);
        }

        // Monitor Form
        protected override ElvoZo GetMonitorForm()
        {
            // Returns a new monitor form for this device.
            return new MonitorForm(this);
        }

        // Customer Data Logging Form
        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            // The customer data logging form uses the internal-data-logging variant.
            return new CustomerInternalDataLoggingForm(this);
        }

        // Statistics Form
        protected override ElvoZo GetStatisticsForm()
        {
            // Builds the statistics form from two parts: a dual-pulsing display control and a
            // dual-pulsing parameters control with acquisition percent mode.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        // Pulsed Sync Data Form
        protected virtual ElvoZo GetPulseSynchronizedDataForm()
        {
            // Reuses `StatisticsForm` with pulse-sync display and averaging controls. The object
            // initializer sets both `Text` and `FormName` to "Pulse Synchronized Data", which
            // tells this instance apart from the form built by `GetStatisticsForm`. The method is
            // `virtual`, not an override, so it is new in this class.
            return new StatisticsForm(new StatisticsDisplayPulseSyncControl(this), new StatisticsPulseSyncAverageingMaxTimeControl(this)){Text = @"Pulse Synchronized Data", FormName = "Pulse Synchronized Data" };
        }

        // Fast DAQ Form
        protected override ElvoZo GetFastDAQForm()
        {
            // When `AppStatus.VFP_MODE` is `VFPMode.AE`, the debug variant of the
            // threshold-trigger DAQ form is returned. Every other mode falls through to the
            // standard threshold-trigger form.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                return new FastDAQThresholdTriggersDebugForm(this);
            }
            return new FastDAQThresholdTriggersForm(this);
        }

        // Technical Tab
        protected override ElvoZo GetTechnicalForm()
        {
            // The form starts empty, and the `AddTab` calls below fill it with tabs in call
            // sequence. Each tab's content comes from the matching `Get...TechnicalControl` method
            // in this class.
            TechnicalForm technicalForm = new TechnicalForm();

            // Tabs
            technicalForm.AddTab("PIN", GetPINTechnicalControl());
            // The optional third argument is passed as `true` only for these tabs: Control Loop,
            // Masked Faults, Performance Monitor, LED Panel, DC Section and Pulsing.
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl());
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl());
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl());
            technicalForm.AddTab("DMA", GetDMATechnicalControl());
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl());

            // The LED Panel tab is added only when `Features.LED` is set. When it is, it falls
            // between Fan and DC Section.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            // DC Section is always added, whatever the feature flags.
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            // The CEX tab appears only when `Features.CEX` is set.
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", GetCEXTechnicalControl());
            }

            // The Pulsing tab is added last, and only when `Features.Pulsing` is set. With every
            // flag on, the form has 13 tabs; with every flag off, it has 10.
            if (Features.Pulsing)
            {
                technicalForm.AddTab("Pulsing", GetPulsingTechnicalControl(), true);
            }

            return technicalForm;
        }

        // The PIN page is a nested tab holder with two sub-tabs: "Primary PIN" first, then
        // "Extended PIN".
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl pinHolder = new TechnicalSubTabControl();
            PINControl pinControl = new PINControl(this);
            pinHolder.AddTab("Primary PIN", pinControl);
            ExtendedPINControl extPin = new ExtendedPINControl(this);
            pinHolder.AddTab("Extended PIN", extPin);

            return pinHolder;
        }

        protected override Control GetControlLoopTechnicalControl()
        {
            // Two-inverter units get the secondary-bias loop control with a three-channel RF bias
            // slider. Single-inverter units get the drive loop control with a single-channel
            // slider.
            if (Features.TwoInverters)
            {
                LoopOperationRFBiasSecondaryControl loop = new LoopOperationRFBiasSecondaryControl(this);

                // The RF bias slider in the two-inverter case drives channels 1, 2 and 3 of DAC
                // device 0. Channel, Channel2 and Channel3 pair with the labels InvertLabel,
                // Invert2Label and Invert3Label.
                DACSliderTripleControl device0 = new DACSliderTripleControl(this);
                device0.DACDevice = 0;
                device0.Channel = 1;
                device0.Channel2 = 2;
                device0.Channel3 = 3;

                device0.InvertLabel = "Primary";
                device0.Invert2Label = "Secondary";
                device0.Invert3Label = "Manual Value (Low State)";
                device0.DACName = "RF Bias DAC";
                loop.AddControl(device0);

                // The DC rail slider (DAC device 1, channel 0) is set up the same way in both
                // branches, so a change to it must be made in both.
                DACSliderBaseControl device1 = new DACSliderBaseControl(this);
                device1.DACDevice = 1;
                device1.Channel = 0;
                device1.DACName = "DC Rail DAC";
                loop.AddControl(device1);

                return loop;
            }
            else
            {
                // In the single-inverter case, only channel 1 of DAC device 0 is exposed, labelled
                // "Inverter 1". This is the same channel the two-inverter layout labels "Primary".
                LoopOperationRFBiasDriveControl loop = new LoopOperationRFBiasDriveControl(this);

                DACSliderBaseControl device0 = new DACSliderBaseControl(this);
                device0.DACDevice = 0;
                device0.Channel = 1;
                device0.InvertLabel = "Inverter 1";
                device0.DACName = "RF Bias DAC";
                loop.AddControl(device0);

                DACSliderBaseControl device1 = new DACSliderBaseControl(this);
                device1.DACDevice = 1;
                device1.Channel = 0;
                device1.DACName = "DC Rail DAC";
                loop.AddControl(device1);

                return loop;
            }
            
        }

        // The layout holder auto-refreshes all the ADC readout controls placed in it. The
        // motherboard, user card and RF board ADC controls are added first.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase controlHolder = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl device1 = new MotherboardOnboardADCControl(this);
            controlHolder.AddControl(device1);

            UserCardADCControl device2 = new UserCardADCControl(this);
            controlHolder.AddControl(device2);

            RFCBoardADCControl device3 = new RFCBoardADCControl(this);
            controlHolder.AddControl(device3);

            // The flow-break dummy goes between the three board ADC controls and the two DC
            // section ADC controls, which separates the two groups in the flow layout.
            controlHolder.AddFlowBreakDummy();

            // The dual-inverter DC section ADC controls replace the standard pair one for one.
            // ADC1 is still added before ADC2.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl device5 = new DCSectionADC1DualInverterControl(this);
                controlHolder.AddControl(device5);

                DCSectionADC2DualInverterControl device6 = new DCSectionADC2DualInverterControl(this);
                controlHolder.AddControl(device6);
            }
            else
            {
                DCSectionADC1Control device5 = new DCSectionADC1Control(this);
                controlHolder.AddControl(device5);

                DCSectionADC2Control device6 = new DCSectionADC2Control(this);
                controlHolder.AddControl(device6);
            }

            return controlHolder;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // Measurement data and correction factors are placed side by side in call sequence,
            // centred in the page.
            TechnicalPageFlowLayout controlHolder = new TechnicalPageFlowLayout();
            controlHolder.Alignment = PanelAlignment.Center;

            MeasurementDataControl device1 = new MeasurementDataControl(this);
            controlHolder.AddControl(device1);

            MeasurementCorrectionFactorsControl device2 = new MeasurementCorrectionFactorsControl(this);
            controlHolder.AddControl(device2);

            return controlHolder;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            // The masked-faults tab is a single control for non-volatile masked faults, with no
            // layout holder around it.
            return new MaskedFaultsNVControl(this);
        }
        
        protected override Control GetDMATechnicalControl()
        {
            // The DMA page centres a single register editor in a top-down layout.
            TechnicalPageFlowLayout controlHolder = new TechnicalPageFlowLayout();
            controlHolder.Alignment = PanelAlignment.Center;
            controlHolder.FlowDirection = FlowDirection.TopDown;

            RegisterEditorControlDualPulsing device1 = new RegisterEditorControlDualPulsing(this);
            controlHolder.AddControl(device1);

            return controlHolder;
        }

        protected override Control GetUserCardTechnicalControl()
        {
            // The user card page sorts its controls into three groups through separate methods:
            // `AddLatchedControl`, `AddInputControl` and `AddOutputControl`.
            UserCardBaseControl controlHolder = new UserCardBaseControl(this);

            // Latched Faults
            InputLatchDataControl deviceLatchInput = new InputLatchDataControl(this);
            // The input and output latch data controls are each half width, so the two
            // latched-fault views can share one row.
            controlHolder.AddLatchedControl(deviceLatchInput, WidthAdjust.HalfWidth);

            OutputLatchDataControl deviceLatchOutput = new OutputLatchDataControl(this);
            controlHolder.AddLatchedControl(deviceLatchOutput, WidthAdjust.HalfWidth);

            // Inputs:
            UserCardSetpointInputControl device1 = new UserCardSetpointInputControl(this);
            // The setpoint input and DC bias input controls each take full width.
            controlHolder.AddInputControl(device1, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl device2 = new UserCardDCBiasInputControl(this);
            controlHolder.AddInputControl(device2, WidthAdjust.FullWidth);

            // Outputs
            ForwardPowerDACControl device3 = new ForwardPowerDACControl(this);
            // Forward and reflected power DAC outputs are always present.
            controlHolder.AddOutputControl(device3, WidthAdjust.FullWidth);

            ReflectedPowerDACControl device4 = new ReflectedPowerDACControl(this);
            controlHolder.AddOutputControl(device4, WidthAdjust.FullWidth);

            // The delivered power DAC output is added only when the `PIN` character at index 8
            // (the ninth character) is '8'. For example, such a unit shows three output controls,
            // and any other PIN shows two.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl device5 = new DeliveredPowerDACControl(this);
                controlHolder.AddOutputControl(device5, WidthAdjust.FullWidth);
            }

            return controlHolder;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            // The thermistor page centres its content and stacks it top-down.
            TechnicalPageFlowLayout controlHolder = new TechnicalPageFlowLayout();
            controlHolder.Alignment = PanelAlignment.Center;
            controlHolder.FlowDirection = FlowDirection.TopDown;

            // Only the thermistor and airflow readouts go inside this auto-refresh group. The two
            // correction controls are added outside it, directly to the page.
            AutoRefreshGroupBase autoRefreshHolder = new AutoRefreshGroupBase();

            // Two-inverter units swap in the dual-inverter thermistor and airflow controls. In
            // both branches, thermistors are added before airflow.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl thermistors = new ThermistorDCRFColdplateHeatedAmbientDualInverterCombinerControl(this);
                autoRefreshHolder.AddControl(thermistors);

                AirFlowCFMDualInverterControl airflow = new AirFlowCFMDualInverterControl(this);
                autoRefreshHolder.AddControl(airflow);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientCombinerControl thermistors = new ThermistorDCRFColdplateHeatedAmbientCombinerControl(this);
                autoRefreshHolder.AddControl(thermistors);

                AirFlowCFMControl airflow = new AirFlowCFMControl(this);
                autoRefreshHolder.AddControl(airflow);
            }

            // The resistance and delta-temperature correction controls are the same for every
            // inverter count.
            ThermistorResistanceCorrectionControl device3 = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl device4 = new ThermistorDeltaTemperatureCorrectionControl(this);

            // These additions set the top-down order: the auto-refresh readout group first, then
            // resistance correction, then delta-temperature correction.
            controlHolder.AddControl(autoRefreshHolder);
            controlHolder.AddControl(device3);
            controlHolder.AddControl(device4);

            return controlHolder;
        }

    }
}
