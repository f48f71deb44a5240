/*
 * Builds the device-specific user interface: configuration sub-tabs, technical pages and
 * stand-alone forms, each assembled from controls constructed with this device instance. The
 * protected factory methods either override base-class ones or are declared virtual, so the pieces
 * can be swapped in a subclass. Feature flags (Features.Pulsing, Features.DualPulsing,
 * Features.LED, Features.CEX) and AppStatus.VFP_MODE decide which container is used and which
 * controls or tabs are added. Each method creates new controls on every call and keeps no state
 * between calls. Methods that return a container fill it with controls in the order their
 * AddControl or AddTab calls appear.
 */
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Lib;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.ResetStatistics;
using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings,
        IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData,
        IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region UI - Control Creation

        // Main

        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Features.Pulsing chooses the container. With pulsing, the controls go into a
            // ConfigurationDualPulseStateDependentFlowLayoutBase; without it, they go into a plain
            // ConfigurationPageFlowLayout. Both branches add the same eight controls in the same
            // order with the same HalfWidth sizing, so a control added to or removed from one
            // branch must be changed in the other to keep the sub-tab the same for pulsing and
            // non-pulsing devices.
            if (Features.Pulsing)
            {
                // The constructor receives the negation of Features.DualPulsing. A device that
                // pulses but lacks dual pulsing passes true, and a dual-pulsing device passes
                // false. This layout sets its direction through a Flow property, whereas the plain
                // layout below uses FlowDirection.
                ConfigurationDualPulseStateDependentFlowLayoutBase fl = new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing)
                {
                    Flow = FlowDirection.TopDown
                };
                // Each control is constructed with this device instance. The class declares an
                // interface named after each control (here IIgnitionMode), and those interfaces
                // are what the controls can reach through it.
                IgnitionModeControl imc = new IgnitionModeControl(this);
                fl.AddControl(imc,
                              WidthAdjust.HalfWidth);
                FrequencyStepMultiLevelPulsingControl fscdlpc = new FrequencyStepMultiLevelPulsingControl(this);
                fl.AddControl(fscdlpc,
                              WidthAdjust.HalfWidth);
                FrequencyStepGainControl fsgc = new FrequencyStepGainControl(this);
                fl.AddControl(fsgc,
                              WidthAdjust.HalfWidth);
                FrequencyTuningModeControl ftmvtfsc = new FrequencyTuningModeControl(this);
                fl.AddControl(ftmvtfsc,
                              WidthAdjust.HalfWidth);
                FrequencyTuningMaskTimeMultiLevelPulsingControl ftmtcdlpc = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                fl.AddControl(ftmtcdlpc,
                              WidthAdjust.HalfWidth);
                // The flow break splits the eight controls into a first group of five tuning
                // controls and a second group of three: sweep parameters, frequency skip and
                // ignition tune delay.
                fl.AddFlowBreakDummy();
                
                SweepParametersFreqStepDirectionMultiLevelPulsingControl spfsdmlpc = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                fl.AddControl(spfsdmlpc,
                              WidthAdjust.HalfWidth);
                FrequencySkipControl fsc = new FrequencySkipControl(this);
                fl.AddControl(fsc,
                              WidthAdjust.HalfWidth);
                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl citdmcdlpc = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                fl.AddControl(citdmcdlpc,
                              WidthAdjust.HalfWidth);

                return fl;
            }

            // Non-pulsing path. The control sequence, sizing and flow-break position copy the
            // pulsing branch exactly; only the container type differs.
            ConfigurationPageFlowLayout fl1 = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown
            };
            IgnitionModeControl imc1 = new IgnitionModeControl(this);
            fl1.AddControl(imc1,
                          WidthAdjust.HalfWidth);
            FrequencyStepMultiLevelPulsingControl fscdlpc1 = new FrequencyStepMultiLevelPulsingControl(this);
            fl1.AddControl(fscdlpc1,
                          WidthAdjust.HalfWidth);
            FrequencyStepGainControl fsgc1 = new FrequencyStepGainControl(this);
            fl1.AddControl(fsgc1,
                          WidthAdjust.HalfWidth);
            FrequencyTuningModeControl ftmvtfsc1 = new FrequencyTuningModeControl(this);
            fl1.AddControl(ftmvtfsc1,
                          WidthAdjust.HalfWidth);
            FrequencyTuningMaskTimeMultiLevelPulsingControl ftmtcdlpc1 = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            fl1.AddControl(ftmtcdlpc1,
                          WidthAdjust.HalfWidth);
            // Same split point as the pulsing branch: the break comes after the mask-time control.
            fl1.AddFlowBreakDummy();

            SweepParametersFreqStepDirectionMultiLevelPulsingControl spfsdmlpc1 = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
            fl1.AddControl(spfsdmlpc1,
                          WidthAdjust.HalfWidth);
            FrequencySkipControl fsc1 = new FrequencySkipControl(this);
            fl1.AddControl(fsc1,
                          WidthAdjust.HalfWidth);
            ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl citdmcdlpc1 = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
            fl1.AddControl(citdmcdlpc1,
                          WidthAdjust.HalfWidth);

            return fl1;
        }
        
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // This sub-tab tests Features.DualPulsing, not Features.Pulsing as the advanced
            // sub-tab does. A device that pulses without dual pulsing therefore gets the
            // state-dependent layout on the advanced sub-tab but the plain layout here.
            if (Features.DualPulsing)
            {
                // The parameterless constructor is used here, unlike the advanced sub-tab, which
                // passes a flag derived from Features.DualPulsing. Direction and docking are left
                // at the layout's own defaults.
                ConfigurationDualPulseStateDependentFlowLayoutBase fl = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                var mbplsdtipac = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
                // WidthAdjust.None keeps each model-based control at its own size, unlike the
                // HalfWidth sizing on the advanced sub-tab.
                fl.AddControl(mbplsdtipac, WidthAdjust.None);

                var mbptc = new ModelBasedPhaseAngleThresholdControl(this);
                fl.AddControl(mbptc, WidthAdjust.None);

                // The ALTEVEL-specific model-based settings are added last and only in ALTEVEL
                // mode, so other modes see just the two shared controls.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                    fl.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);

                return fl;
            }

            // In the plain branch, the layout is explicitly undocked and set to top-down. This
            // differs from the dual-pulsing branch, which leaves both settings at their defaults.
            ConfigurationPageFlowLayout fl1 = new ConfigurationPageFlowLayout();
            fl1.Dock = DockStyle.None;
            fl1.FlowDirection = FlowDirection.TopDown;

            ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl mbplsdtipac1 = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
            fl1.AddControl(mbplsdtipac1, WidthAdjust.None);

            ModelBasedPhaseAngleThresholdControl mbptc1 = new ModelBasedPhaseAngleThresholdControl(this);
            fl1.AddControl(mbptc1, WidthAdjust.None);
            
            // Same ALTEVEL-mode rule as the dual-pulsing branch; keep the two in step.
            if (AppStatus.VFP_MODE == VFPMode.AE) fl1.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);

            return fl1;
        }

        protected virtual Control GetRecipeTabControl()
        {
            // GetEditRecipeForm is called while the tab control is built, so each recipe tab
            // receives a newly created edit form. Because the call is virtual, a subclass that
            // overrides GetEditRecipeForm changes the form the recipe tab opens without touching
            // this method.
            return new RecipeControl(this,
                                     GetEditRecipeForm());
        }

        protected override ElvoZo GetEditRecipeForm()
        {
            // Returns the dual-pulsing edit form unconditionally; Features.DualPulsing is not
            // consulted here.
            return new EditRecipeDualPulsingForm(this);
        }

        protected virtual Control GetDualPulsingTabControl()
        {
            // The dual-pulsing tab is a single consolidated control; no flow layout is built
            // around it.
            return new DualPulsingParamConsolidatedControl(this);
        }

        // Technical

        protected override Control GetPINTabControl()
        {
            // The configuration-side PIN tab is read-only. The editable PINControl appears only on
            // the technical form, through GetPINTechnicalControl.
            return new PINReadOnlyControl(this);
        }

        protected override Control GetUserCardTabControl()
        {
            // Three user-card controls are stacked top-down at their natural width: readback
            // filter, low scale, then general configuration.
            ConfigurationPageFlowLayout fl = new ConfigurationPageFlowLayout ()
                                               {FlowDirection = FlowDirection.TopDown};
            UserReadbackFilterConfigControl usrcrdadrfltcfgc = new UserReadbackFilterConfigControl (this);
            fl.AddControl (usrcrdadrfltcfgc, WidthAdjust.None);

            UserCardLowScaleControl usrcardlwscc = new UserCardLowScaleControl (this);
            fl.AddControl (usrcardlwscc, WidthAdjust.None);

            UserCardConfigurationControl usrcrdcfgc = new UserCardConfigurationControl (this);
            fl.AddControl (usrcrdcfgc, WidthAdjust.None);

            return fl;
        }

        protected override Control GetGeneralTabControl()
        {
            // The general tab holds only the setpoint change mask time control.
            return new SetpointChangeMaskTimeControl(this);
        }

        protected override Control GetConfigFileTabControl()
        {
            // The config-file tab uses the device-config control, which works through this
            // device's IDeviceConfig.
            return new DeviceConfigControl(this);
        }

        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        #endregion

        #region Forms

        protected override ElvoZo GetSmithChartForm()
        {
            // Unlike the other forms, the Smith chart form receives two fixed numbers besides the
            // device, 4.0 and 54.0. Changing them here affects only this device's chart.
            return new SmithChartForm(this,
                                      4.0,
                                      54.0);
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
            // The statistics form is built from two controls: a gamma-squared dual-pulsing
            // display, and a parameters control with acquisition-percent mode and time window.
            // Both are bound to this device.
            return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this),
                                      new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm(this);
        }

        protected override ElvoZo GetTechnicalForm()
        {
            // Tabs appear in the order of the AddTab calls. The third argument is true for Control
            // Loop, Masked Faults, Performance Monitor, LED Panel and DC Fault Log, and false for
            // the rest. Each tab's content is built immediately by its Get...TechnicalControl
            // call, so every page exists as soon as the form is created.
            TechnicalForm form = new TechnicalForm();

            form.AddTab("PIN",
                         GetPINTechnicalControl(),
                         false);
            form.AddTab("Control Loop",
                         GetControlLoopTechnicalControl(),
                         true);
            form.AddTab("SPI Bus ADC Data",
                         GetSPIBusDataTechnicalControl(),
                         false);
            form.AddTab("Measurement",
                         GetMeasurementTechnicalControl(),
                         false);
            form.AddTab("User Card",
                         GetUserCardTechnicalControl(),
                         false);
            form.AddTab("Thermistor",
                         GetThermistorTechnicalControl(),
                         false);
            form.AddTab("DMA",
                         GetDMATechnicalControl(),
                         false);
            form.AddTab("Masked Faults",
                         GetMaskedFaultsTechnicalControl(),
                         true);
            form.AddTab("Performance Monitor",
                         GetPerformanceMonitorTechnicalControl(),
                         true);
            form.AddTab("Fan",
                         GetFanTechnicalControl(),
                         false);
            // The LED Panel and CEX tabs are the only conditional ones. With both flags off the
            // form has twelve tabs; with both on it has fourteen. LED Panel is placed before DC
            // Section and CEX after it.
            if (Features.LED)
            {
                form.AddTab("LED Panel",
                            GetLEDPanelTechnicalControl(),
                            true);
            }

            form.AddTab("DC Section",
                         GetDCSectionTechnicalControl(),
                         false);
            if (Features.CEX)
            {
                form.AddTab("CEX",
                             GetCEXTechnicalControl(),
                             false);
            }

            form.AddTab("DC Fault Log",
                         GetDCFaultLogTechnicalControl(),
                         true);

            return form;
        }

        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            // The technical PIN page uses the editable PIN control, the counterpart of the
            // read-only one on the configuration tab.
            return new PINControl(this);
        }

        protected override System.Windows.Forms.Control GetControlLoopTechnicalControl()
        {
            // LoopOperationControl hosts the DAC sliders, added in this order: Power Control State
            // 1, Power Control State 0, then DC Rail.
            LoopOperationControl lopc = new LoopOperationControl(this);

            DACSliderBaseControl dsbcd1ch1 = new DACSliderBaseControl(this);
            dsbcd1ch1.DACDevice = 1;
            dsbcd1ch1.Channel = 1;
            dsbcd1ch1.DACName = "Power Control DAC State 1";
            lopc.AddControl(dsbcd1ch1);

            // This slider sets only DACDevice 1, so Channel keeps whatever default
            // DACSliderBaseControl gives it. The State 1 slider on the same DAC device sets
            // Channel to 1 explicitly.
            DACSliderBaseControl dsbcd1 = new DACSliderBaseControl(this);
            dsbcd1.DACDevice = 1;
            dsbcd1.DACName = "Power Control DAC State 0";
            lopc.AddControl(dsbcd1);

            // The DC rail slider is on DAC device 4, channel 0, separate from the power-control
            // DAC device 1 used by the two sliders above.
            DACSliderBaseControl dsbcd4 = new DACSliderBaseControl(this);
            dsbcd4.DACDevice = 4;
            dsbcd4.Channel = 0;
            dsbcd4.DACName = "DC Rail DAC";
            lopc.AddControl(dsbcd4);

            return lopc;
        }

        protected override System.Windows.Forms.Control GetSPIBusDataTechnicalControl()
        {
            // The four ADC readouts share an auto-refreshing layout at natural width, in this
            // order: motherboard, buck, RF control, main boost.
            AutoRefreshFlowLayoutBase fl = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl moadccontrol = new MotherboardOnboardADCControl(this);
            fl.AddControl(moadccontrol, WidthAdjust.None);

            BuckADCControl buckadccontrol = new BuckADCControl(this);
            fl.AddControl(buckadccontrol, WidthAdjust.None);

            RFControlADCControl rfctrladccontrol = new RFControlADCControl(this);
            fl.AddControl(rfctrladccontrol, WidthAdjust.None);

            MainBoostADCControl mainbstcntr = new MainBoostADCControl(this);
            fl.AddControl(mainbstcntr, WidthAdjust.None);

            return fl;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // The measurement page centres its two controls, measurement data followed by
            // correction factors, at their natural width.
            TechnicalPageFlowLayout fl = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            MeasurementDataControl mc = new MeasurementDataControl(
                this);
            fl.AddControl(mc, WidthAdjust.None);

            MeasurementCorrectionFactorsControl mccfc =
                new MeasurementCorrectionFactorsControl(this);
            fl.AddControl(mccfc, WidthAdjust.None);

            return fl;
        }

        #endregion
    }
}
