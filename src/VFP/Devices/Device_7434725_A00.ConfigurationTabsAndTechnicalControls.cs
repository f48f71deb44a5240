/*
 * Builds the Windows Forms controls for this device's configuration tabs and technical pages. Each
 * method returns either one control or a container that holds several. Every control gets this
 * device instance, which implements the many interfaces listed on the class, so the controls read
 * and write settings through it. Container methods create a ConfigurationPageFlowLayout,
 * TechnicalPageFlowLayout, sub-tab control or auto-refresh group, add children in a fixed order
 * with a width hint, and return it. Two methods branch on feature flags, and the recipe tab takes
 * its form from GetEditRecipeForm; nothing is cached, so every call yields new control instances.
 */
using System.Windows.Forms;
using VFP;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Devices;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DCFaultLog;

namespace VFP.Devices
{
    internal partial class Device_7434725_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Declared virtual rather than override, so subclasses can replace the whole ramping page.
        // The children flow left to right, each at half width, so two of them share a row.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };
            // The State 1 ramping control is always added first, whether or not dual pulsing is
            // on.
            SetPointRampingMultiLevelPulsingControl SetpointRampingForwardPowerControl = new SetPointRampingMultiLevelPulsingControl(this) { State = 1 };
            panel.AddControl(SetpointRampingForwardPowerControl, WidthAdjust.HalfWidth);

            // The State 0 control is added only when the DualPulsing feature is set. With dual
            // pulsing the page holds three half-width controls in the order State 1, State 0,
            // memory mode. Without it, it holds two: State 1 and memory mode.
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl SetpointRampingHighPowerControl = new SetPointRampingMultiLevelPulsingControl(this) { State = 0 };
                panel.AddControl(SetpointRampingHighPowerControl, WidthAdjust.HalfWidth);
            }

            // The memory-mode control is added last, so it always follows the ramping controls in
            // the flow.
            RampingMemoryModeControl control = new RampingMemoryModeControl(this);
            panel.AddControl(control, WidthAdjust.HalfWidth);

            return panel;
        }

        // The configuration-side PIN page uses read-only PIN controls. GetPINTechnicalControl
        // builds the same two tabs with editable controls.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl panel = new ConfigurationSubTabControl();

            PINReadOnlyControl pinControl = new PINReadOnlyControl(this);
            panel.AddTab("Primary PIN", pinControl, false);

            // The extended PIN tab is added second, so it sits after the primary tab in the
            // sub-tab strip.
            ExtendedPINReadOnlyControl extendedPinControl = new ExtendedPINReadOnlyControl(this);
            panel.AddTab("Extended PIN", extendedPinControl, false);

            return panel;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        // Virtual, like the ramping page. The recipe control is handed the form returned by
        // GetEditRecipeForm, so a subclass that overrides only that method changes the form this
        // tab opens.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // Supplies the dual-pulsing final-output edit form to GetRecipeTabControl. A new form is
        // created on every call.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // Stacks the readback filter, low-scale and card configuration controls top to bottom at
        // their natural width (WidthAdjust.None), in that order.
        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            panel.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            panel.AddControl(userCardLowScaleControl, WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            panel.AddControl(userCardConfigurationControl, WidthAdjust.None);

            return panel;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }

        // Places the threshold configuration and the arc status side by side at half width each,
        // centred in the page.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };

            ArcConfigurationReflectedPowerThresholdControl arcConfigurationReflectedPowerThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            panel.AddControl(arcConfigurationReflectedPowerThresholdControl, WidthAdjust.HalfWidth);

            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            panel.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return panel;
        }

        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        // Returns a different shape depending on the UnlockedFaultSettings feature: a bare
        // SetpointChangeMaskTimeControl when it is off, or a layout panel when it is on. Code that
        // inspects the returned control should not assume either type.
        protected override Control GetGeneralTabControl()
        {
            // Early return. Without the feature the mask-time control fills the tab by itself,
            // with no surrounding layout.
            if (!Features.UnlockedFaultSettings)
            {
                return new SetpointChangeMaskTimeControl(this);
            }

            // With the feature on, the mask-time control and the fault latch state control are
            // stacked top-down at half width, with mask time first.
            ConfigurationPageFlowLayout panel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
            panel.AddControl(new SetpointChangeMaskTimeControl(this), WidthAdjust.HalfWidth);
            panel.AddControl(new UnlockedFaultLatchStateControl(this), WidthAdjust.HalfWidth);
            return panel;
        }

        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        protected override Control GetReflectionCoefficientTabControl()
        {
            return new ReflectionCoefficientControl(this);
        }

        // Technical counterpart of GetPINTabControl. It has the same two tab titles and order but
        // uses editable controls and a TechnicalSubTabControl container.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl panel = new TechnicalSubTabControl();

            PINControl pinControl = new PINControl(this);
            panel.AddTab("Primary PIN", pinControl, false);

            ExtendedPINControl extendedPinControl = new ExtendedPINControl(this);
            panel.AddTab("Extended PIN", extendedPinControl, false);

            return panel;
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        // The fan operation control sits directly in the centred top-down page. The speed, smoke
        // detector and air flow controls are grouped inside an auto-refresh group beneath it.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };

            // Anchor None keeps the control centred rather than stretched to the panel edges. The
            // group created next uses the same setting.
            FanOperation4Control fanOperationControl = new FanOperation4Control(this) { Anchor = AnchorStyles.None };
            panel.AddControl(fanOperationControl, WidthAdjust.None);

            // Speed, smoke detector and air flow are placed in one AutoRefreshGroupBase, so they
            // are held together in that group rather than added to the page one by one.
            var toggleControl = new AutoRefreshGroupBase() { Anchor = AnchorStyles.None };

            FanSpeed4SingleCommandControl fanSpeedControl = new FanSpeed4SingleCommandControl(this);
            toggleControl.AddControl(fanSpeedControl);

            FanSmokeDetector2Control fanSmokeDetectorControl = new FanSmokeDetector2Control(this);
            toggleControl.AddControl(fanSmokeDetectorControl);

            FanAirFlowControl fanAirFlowControl = new FanAirFlowControl(this);
            toggleControl.AddControl(fanAirFlowControl);

            // The group is added after the operation control, so it appears below it in the
            // top-down flow.
            panel.AddControl(toggleControl, WidthAdjust.None);
            return panel;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Returns the auto-refresh group itself with no page layout around it. It holds the AC
        // line control followed by the DC rail control.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshGroupBase panel = new AutoRefreshGroupBase();

            ACLine3PhaseControl acLineVoltageControl = new ACLine3PhaseControl(this);
            panel.AddControl(acLineVoltageControl);

            DCRailVoltageControl dcRailVoltageControl = new DCRailVoltageControl(this);
            panel.AddControl(dcRailVoltageControl);

            return panel;
        }

        // Only Alignment is set here, so FlowDirection keeps the layout's default. The three
        // calibration controls are added in the order phase offset, amplitude scale factor, output
        // phase value.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            panel.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            panel.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);

            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            panel.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

            return panel;
        }

        // The returned container is the loop operation control, and the three DAC sliders are
        // added into it. Each slider is configured by device, optional channel and display name
        // before it is added.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl panel = new LoopOperationControl(this);

            DACSliderBaseControl powerDrive = new DACSliderBaseControl(this);
            // Both drive sliders use DAC device 3. This one leaves Channel at the control's
            // default value.
            powerDrive.DACDevice = 3;
            powerDrive.DACName = "Drive DAC High Power";
            panel.AddControl(powerDrive);

            DACSliderBaseControl lowPowerDrive = new DACSliderBaseControl(this);
            lowPowerDrive.DACDevice = 3;
            // Setting Channel to 1 is the only setting besides the name that separates this slider
            // from the high-power one on the same device 3.
            lowPowerDrive.Channel = 1;
            lowPowerDrive.DACName = "Drive DAC Low Power";
            panel.AddControl(lowPowerDrive);

            // The DC rail slider uses DAC device 4 and does not set a channel.
            DACSliderBaseControl dcRailDAC = new DACSliderBaseControl(this);
            dcRailDAC.DACDevice = 4;
            dcRailDAC.DACName = "DC Rail DAC";
            panel.AddControl(dcRailDAC);

            return panel;
        }

        // Adds five ADC readout controls at natural width to an auto-refresh flow layout, in the
        // order motherboard, buck, buck 25, main boost, user card.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase panel = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl motherboardOnboardADC = new MotherboardOnboardADCControl(this);
            panel.AddControl(motherboardOnboardADC, WidthAdjust.None);

            BuckADCControl buckADC = new BuckADCControl(this);
            panel.AddControl(buckADC, WidthAdjust.None);

            BuckADC25Control buckADC25 = new BuckADC25Control(this);
            panel.AddControl(buckADC25, WidthAdjust.None);

            MainBoostADCControl mainBoostADC = new MainBoostADCControl(this);
            panel.AddControl(mainBoostADC, WidthAdjust.None);

            UserCardADCControl userCardADC = new UserCardADCControl(this);
            panel.AddControl(userCardADC, WidthAdjust.None);

            return panel;
        }

        // A centred page with the measurement data control followed by its correction factors
        // control. FlowDirection keeps its default.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            panel.AddControl(measurementDataControl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

            return panel;
        }

        // The masked-faults page consists of the non-volatile set-state control alone.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        // Stacks the dual-pulsing register editor above the DC section FPGA control in a centred
        // top-down page.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };

            RegisterEditorControlDualPulsing registerEditorMControl = new RegisterEditorControlDualPulsing(this);
            panel.AddControl(registerEditorMControl, WidthAdjust.None);

            DCSectionFPGAControl dCSectionFPGAControl = new DCSectionFPGAControl(this);
            panel.AddControl(dCSectionFPGAControl, WidthAdjust.None);

            return panel;
        }

        // Places the coldplate water, buck and boost thermistor readouts left to right, centred,
        // in that order.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.LeftToRight };

            ColdplateWaterThermistorControl coldplateWaterThermistorControl = new ColdplateWaterThermistorControl(this);
            panel.AddControl(coldplateWaterThermistorControl, WidthAdjust.None);

            BuckThermistorControl buckThermistorControl = new BuckThermistorControl(this);
            panel.AddControl(buckThermistorControl, WidthAdjust.None);

            BoostThermistorControl boostThermistorControl = new BoostThermistorControl(this);
            panel.AddControl(boostThermistorControl, WidthAdjust.None);

            return panel;
        }

        // The DC fault log page is a single control bound to this device.
        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }


        // The pulsing technical page shows only the dual-pulsing measurement delay time control.
        protected override Control GetPulsingTechnicalControl()
        {
            return new MeasurementDelayTimeDualPulsingControl(this);
        }
    }
}
