/*
 * Builds the WinForms pages for this device's configuration tabs and its technical form. Each
 * method creates a fresh container, such as a flow layout, a sub-tab control or the technical
 * form. It fills the container with controls that are constructed with this device, and the
 * device's class lists the interface each control reads or writes through. The order of the
 * AddControl and AddTab calls sets the order shown on screen. Feature flags on Features decide
 * whether optional controls or tabs are built at all. GetTechnicalForm and GetRecipeTabControl
 * gather their content by calling the other overridable getters, so an override of those getters
 * changes what they build.
 */
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel.Design;

using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ConfigFile;

using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
	    Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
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
        Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.ITuningDelayEvent,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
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
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
        Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.Recipe.IRecipeOperation,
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
        Forms.Technical.PIN.ITemporaryPINEdit,
        Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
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
        Forms.Technical.DMA.IRegisterEditor32BitDLP,
        Forms.Technical.DMA.IZynqRegisterSection,
        Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
        Forms.Technical.Thermistor.IAirFlowCFM,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
        Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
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
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        Forms.FastDAQ.IFastDAQThresholdTriggers,
        Forms.FastDAQ.IFastDAQ,
        Forms.ResetStatistics.IResetStatistics,
        Forms.AutoRun.IAutoRun,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton
   {
        #region -- Forms --

			//Protected Controls
        protected override Control GetPulseShapingSubTabControl()
        {
            // The two edge-ramping controls are stacked top to bottom at half width. Every call
            // returns a new layout with new controls, so the caller gets a new instance each time.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            // The power edge-ramping control comes first, so it sits above the frequency control
            // in the top-down flow.
            PowerEdgeRampingDualPulsingOffStateControl controlRampingSimultaneous = new PowerEdgeRampingDualPulsingOffStateControl(this);
            flowLayout.AddControl(controlRampingSimultaneous, WidthAdjust.HalfWidth);

            // The flow-break dummy sits between the two controls. Any break it forces falls after
            // the power control, so moving this call changes where the frequency control is
            // placed.
            flowLayout.AddFlowBreakDummy();

            FrequencyEdgeRampingDualPulsingControl controlRampingFrequency = new FrequencyEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(controlRampingFrequency, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // The configuration PIN tab holds two read-only views, Primary and Extended, as sub-tabs
        // in that order. The editable PIN controls are built separately by GetPINTechnicalControl.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();

            // Both PIN controls get this device and read through the PIN read-only interfaces the
            // class lists. The third AddTab argument is false for both tabs here.
            PINReadOnlyControl PINControl = new PINReadOnlyControl(this);
            subTabControl.AddTab("Primary PIN", PINControl, false);

            ExtendedPINReadOnlyControl extPINControl = new ExtendedPINReadOnlyControl(this);
            subTabControl.AddTab("Extended PIN", extPINControl, false);

            return subTabControl;
        }

        // Returns a new IMD control on each call, with no layout wrapper around it.
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Declared virtual here rather than overridden, so a subclass can replace the whole
        // setpoint-ramping page. The page is laid out left to right and centred.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = FlowDirection.LeftToRight;
            flowLayout.Alignment = PanelAlignment.Center;

            // The ramping control with State 1 is always added, and it is added first. For
            // example, with Features.DualPulsing false, the page holds only this control followed
            // by the memory-mode control.
            SetPointRampingMultiLevelPulsingControl controlSetPointRampingSimultaneous = new SetPointRampingMultiLevelPulsingControl(this);
            controlSetPointRampingSimultaneous.State = 1;
            flowLayout.AddControl(controlSetPointRampingSimultaneous, WidthAdjust.HalfWidth);
            // A second instance of the same control type, with State 0, is built only when dual
            // pulsing is enabled. It lands between the State 1 control and the memory-mode
            // control.
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl controlSetPointRampingToggling = new SetPointRampingMultiLevelPulsingControl(this);
                controlSetPointRampingToggling.State = 0;
                flowLayout.AddControl(controlSetPointRampingToggling, WidthAdjust.HalfWidth);
            }

            // The memory-mode control is added last whatever the feature flags are, so it always
            // ends the page.
            RampingMemoryModeControl controlMemoryMode = new RampingMemoryModeControl(this);
            flowLayout.AddControl(controlMemoryMode, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Returns a new serial-port control bound to this device on every call.
        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        // Calls GetEditRecipeForm when the tab is built and hands the result to the recipe
        // operation control. A subclass that overrides GetEditRecipeForm therefore changes which
        // edit form this tab uses, without overriding this method.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeOperationControl(this, GetEditRecipeForm());
        }

        // Returns a new CEX configuration control for the configuration tab. The CEX calibration
        // controls on the technical form are built separately in GetCEXTechnicalControl.
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // The user-card page stacks three controls top to bottom at their natural width
        // (WidthAdjust.None): readback filter, low scale, then card configuration. The order of
        // the AddControl calls below is the order on screen.
        protected override Control GetUserCardTabControl()
        {

            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            // The readback filter control is added first, so it appears at the top of the stack.
            UserReadbackFilterConfigControl control = new UserReadbackFilterConfigControl(this);
            flowLayout.AddControl(control, WidthAdjust.None);


            UserCardLowScaleControl control2 = new UserCardLowScaleControl(this);
            flowLayout.AddControl(control2, WidthAdjust.None);

            // The general card configuration control is added last and sits at the bottom.
            UserCardConfigurationControl control3 = new UserCardConfigurationControl(this);
            flowLayout.AddControl(control3, WidthAdjust.None);

            return flowLayout;
        }

        // Returns a new real-time-clock control bound to this device.
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Returns a new ElvoZo instance on each call, built from the dual-pulsing recipe edit form
        // that covers final output, frequency, duty and defaults. GetRecipeTabControl calls this
        // method, so each recipe tab it builds gets its own form.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm(this);
        }

        // The arc page places two half-width controls side by side and centred: the
        // reflected-power-threshold arc configuration on the left, then arc status.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = FlowDirection.LeftToRight;
            flowLayout.Alignment = PanelAlignment.Center;

            // The threshold configuration variant is the one built here. The class lists both
            // IArcConfigurationReflectedPowerThreshold and IArcConfiguration, so the device
            // supports the interfaces of both configuration variants.
            ArcConfigurationReflectedPowerThresholdControl controlArcConfigurationReflectedPowerThreshold = new ArcConfigurationReflectedPowerThresholdControl(this);
            flowLayout.AddControl(controlArcConfigurationReflectedPowerThreshold, WidthAdjust.HalfWidth);

            ArcStatusControl controlArcStatus = new ArcStatusControl(this);
            flowLayout.AddControl(controlArcStatus, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Returns the single control-loop-gain control bound to this device, with no layout around
        // it.
        protected override Control GetControlLoopGainTabControl()
        {
            return new ControlLoopGainZentenoControl(this);
        }

        // Returns a new reflected-power-timer control bound to this device on every call.
        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }

        // Declared virtual so a subclass can supply a different dual-level pulsing page. The
        // default is the consolidated dual-pulsing parameter control.
        protected virtual Control GetDualLevelPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // Returns a new device-config-file control for the configuration tab, bound to this
        // device.
        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        // Each tab's content is built right away by its getter, so creating the form builds every
        // page it includes. A getter whose feature flag is false is never called. For example,
        // with UserCard and CEX off and LED on, the form has 11 tabs: ten fixed ones plus LED
        // Panel, in the order written. The third AddTab argument differs from tab to tab (true or
        // false).
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            // The User Card tab is added only when Features.UserCard is set, so it appears between
            // Measurement and Thermistor or not at all.
            if (Features.UserCard) technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), true);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);
            // The LED Panel tab sits between Fan and DC Section only when Features.LED is set.
            if (Features.LED) technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            // CEX is the last tab when present. It depends on Features.CEX, the same kind of flag
            // check used for User Card and LED Panel.
            if (Features.CEX) technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            return technicalForm;
        }

        // The technical PIN page mirrors the configuration PIN tab, with Primary and then Extended
        // sub-tabs. It uses the temporary PIN edit controls instead of the read-only views, and it
        // sits in a TechnicalSubTabControl.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl subTabControl = new TechnicalSubTabControl();

            // The temporary primary PIN control works through the PIN edit interfaces the class
            // lists. The extended control on the next sub-tab does the same for the extended PIN.
            TemporaryPINControl tempPINControl = new TemporaryPINControl(this);
            subTabControl.AddTab("Primary PIN", tempPINControl, false);

            ExtendedTemporaryPINControl extTempPINControl = new ExtendedTemporaryPINControl(this);
            subTabControl.AddTab("Extended PIN", extTempPINControl, false);

            return subTabControl;
        }

        // Virtual, so a subclass can swap the statistics view. The default is the extended
        // performance-monitor statistics control.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override Control GetFanTechnicalControl()
        {
            // The fan page is laid out top down and centred. It holds two items: the fan operation
            // control, then one auto-refresh group holding the speed and smoke-detector controls.
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };

            FanOperation4Control controlFanOperation = new Forms.Technical.Fan.FanOperation4Control(this);
            // The anchor is set to AnchorStyles.None instead of the WinForms default of Top and
            // Left. The same is done for the refresh group below, so both items follow the same
            // anchoring in the centred layout.
            controlFanOperation.Anchor = AnchorStyles.None;
            flowLayout.AddControl(controlFanOperation, WidthAdjust.None);

            // The speed and smoke-detector controls are added to this group, not straight to the
            // page. They are therefore refreshed as one group, and the page treats the group as a
            // single item.
            AutoRefreshGroupBase refreshGroup = new AutoRefreshGroupBase();
            refreshGroup.Anchor = AnchorStyles.None;

            FanSpeed4SingleCommandControl controlFanSpeed = new Forms.Technical.Fan.FanSpeed4SingleCommandControl(this);
            refreshGroup.AddControl(controlFanSpeed);

            FanSmokeDetector2Control controlSmokeDetector = new Forms.Technical.Fan.FanSmokeDetector2Control(this);
            refreshGroup.AddControl(controlSmokeDetector);

            // The group is added only after both of its children are in place, so it enters the
            // layout with its full content.
            flowLayout.AddControl(refreshGroup, WidthAdjust.None);

            return flowLayout;
        }

        // Built only when Features.LED is set, because GetTechnicalForm checks that flag before
        // calling this method.
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        protected override Control GetDCSectionTechnicalControl()
        {
            // The DC section page uses the technical flow layout's default flow direction,
            // centred, with offset calibration for voltage and then for current.
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            // Both controls are constructed before either is added. The AddControl order, voltage
            // then current, sets their order on screen.
            DCVoltageOffsetCalibrationControl controlDCVoltageOffsetCalibration = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl controlDCCurrentOffsetCalibration = new DCCurrentOffsetCalibrationControl(this);

            flowLayout.AddControl(controlDCVoltageOffsetCalibration, WidthAdjust.None);
            flowLayout.AddControl(controlDCCurrentOffsetCalibration, WidthAdjust.None);

            return flowLayout;
        }

        protected override Control GetCEXTechnicalControl()
        {
            // The CEX technical page holds three calibration controls at natural width, in this
            // order: phase offset, output amplitude scale factor, output phase calibration value.
            // It is built only when Features.CEX is set.
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            PhaseOffsetCalibrationControl controlPhaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            flowLayout.AddControl(controlPhaseOffsetCalibration, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl controlOutputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            flowLayout.AddControl(controlOutputAmplitudeScaleFactor, WidthAdjust.None);

            OutputPhaseCalibrationValueControl controlOutputPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            flowLayout.AddControl(controlOutputPhaseCalibrationValue, WidthAdjust.None);

            return flowLayout;
        }

        protected override Control GetControlLoopTechnicalControl()
        {

            // Features.TwoInverters chooses the container and the RF bias slider type. The DC rail
            // slider is the same in both branches: DAC device 1, channel 0.
            if (Features.TwoInverters)
            {
                // With two inverters, the secondary loop-operation control hosts both sliders,
                // added as RF bias and then DC rail.
                LoopOperationRFBiasSecondaryControl tabControl2 = new LoopOperationRFBiasSecondaryControl(this);

                // The double-lock slider drives two channels of DAC device 0: channel 1, labelled
                // Inverter 1, and channel 2, labelled Inverter 2. The single-inverter branch uses
                // only channel 1 on the same device.
                DACSliderDoubleLockControl controlDACSlider = new DACSliderDoubleLockControl(this);
                controlDACSlider.DACDevice = 0;
                controlDACSlider.Channel = 1;
                controlDACSlider.Channel2 = 2;
                controlDACSlider.InvertLabel = "Inverter 1";
                controlDACSlider.Invert2Label = "Inverter 2";
                controlDACSlider.DACName = "RF Bias DAC";
                tabControl2.AddControl(controlDACSlider);

                // The DC rail slider sits on a separate DAC device (1) at channel 0, so it never
                // shares a channel with the RF bias slider on device 0.
                DACSliderBaseControl controlPSUDACSlider = new DACSliderBaseControl(this);
                controlPSUDACSlider.DACDevice = 1;
                controlPSUDACSlider.Channel = 0;
                controlPSUDACSlider.DACName = "DC Rail DAC";
                tabControl2.AddControl(controlPSUDACSlider);

                return tabControl2;
            }
            else
            {
                // With one inverter, the drive loop-operation control is the container and both
                // sliders are the plain base type.
                LoopOperationRFBiasDriveControl tabControl = new LoopOperationRFBiasDriveControl(this);

                // The single-inverter RF bias slider keeps device 0, channel 1 and the Inverter 1
                // label, the same settings the dual slider uses for its first channel.
                DACSliderBaseControl controlDACSlider = new DACSliderBaseControl(this);
                controlDACSlider.DACDevice = 0;
                controlDACSlider.Channel = 1;
                controlDACSlider.InvertLabel = "Inverter 1";
                controlDACSlider.DACName = "RF Bias DAC";
                tabControl.AddControl(controlDACSlider);

                // The DC rail slider has the same settings as in the two-inverter branch, so
                // switching the feature flag changes only the RF bias slider and the container.
                DACSliderBaseControl controlPSUDACSlider = new DACSliderBaseControl(this);
                controlPSUDACSlider.DACDevice = 1;
                controlPSUDACSlider.Channel = 0;
                controlPSUDACSlider.DACName = "DC Rail DAC";
                tabControl.AddControl(controlPSUDACSlider);

                return tabControl;
            }


        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The SPI bus ADC page is an auto-refresh flow layout, split by a flow break into two
            // groups. Onboard and user-card ADCs come before the break, and the two DC-section
            // ADCs come after it.
            AutoRefreshFlowLayoutBase flowLayout = new AutoRefreshFlowLayoutBase();

            // The onboard ADC control is always present, and it is always first.
            BackplaneOnboardADC3Control controlBackplaneOnboardADC = new BackplaneOnboardADC3Control(this);
            flowLayout.AddControl(controlBackplaneOnboardADC, WidthAdjust.None);

            // The user-card ADC control is built only when Features.UserCard is set. This is the
            // same flag GetTechnicalForm checks before adding the User Card tab.
            if (Features.UserCard)
            {
                UserCardADCControl controlUserCardADC = new UserCardADCControl(this);
                flowLayout.AddControl(controlUserCardADC, WidthAdjust.None);
            }

            // The break is added whatever the flags are, so the DC-section ADC controls always
            // come after it, even when the user-card control is left out.
            flowLayout.AddFlowBreakDummy();

            // Two inverters select the dual-inverter variants of both DC-section ADC controls.
            // Otherwise the single-inverter variants are used. The order within each branch is
            // ADC1 and then ADC2.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl controlDCSectionADC1 = new DCSectionADC1DualInverterControl(this);
                flowLayout.AddControl(controlDCSectionADC1, WidthAdjust.None);

                DCSectionADC2DualInverterControl controlDCSectionADC2 = new DCSectionADC2DualInverterControl(this);
                flowLayout.AddControl(controlDCSectionADC2, WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control controlDCSectionADC1 = new DCSectionADC1Control(this);
                flowLayout.AddControl(controlDCSectionADC1, WidthAdjust.None);

                DCSectionADC2Control controlDCSectionADC2 = new DCSectionADC2Control(this);
                flowLayout.AddControl(controlDCSectionADC2, WidthAdjust.None);
            }

            return flowLayout;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // The measurement page is centred and holds the measurement data control first,
            // followed by the correction-factors control, each at its natural width.
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            MeasurementDataControl controlMeasurementData = new MeasurementDataControl(this);
            flowLayout.AddControl(controlMeasurementData, WidthAdjust.None);

            // The correction-factors control is added last and so appears after the data control.
            MeasurementCorrectionFactorsControl controlMeasurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            flowLayout.AddControl(controlMeasurementCorrectionFactors, WidthAdjust.None);

            return flowLayout;
        }

        #endregion

    }
}
