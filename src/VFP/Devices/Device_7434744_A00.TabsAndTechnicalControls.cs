/*
 * Builds the Windows Forms controls and forms for this device's configuration tabs and technical
 * pages. Each factory method creates new controls and passes the device itself (this) to them, so
 * the controls read and write through the interfaces the class implements. A few layouts change at
 * runtime: Features.DualPulsing picks the model-based frequency container, AppStatus.VFP_MODE adds
 * AE-only controls or swaps the FastDAQ form, Features.LED and Features.CEX add technical tabs,
 * and one PIN character adds a DAC control. GetTechnicalForm builds the technical page by calling
 * the per-tab technical methods in a fixed order, so tab order follows call order.
 */
namespace VFP.Devices
{
    using System.Windows.Forms;
    using VFP.Forms;
    using VFP.Forms.Common;
    using VFP.Forms.AutoRun;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.Match;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical;
    using VFP.Lib;

#pragma warning disable 0108

    internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl,
        IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2, IFrequencyReadoutDev2, IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2,
        IMediumFrequencyInput, ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IMatchControlMode, IMatchFactoryRestoreControl, IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters, IIgnitionPresetPinDiode,
        IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC,
        IBuckADC, IRFControlADC, IMeasurementDataADC, IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase, IInputLatchData,
        IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile,
        IEasyButton, IAutoRunDualPulsing, IAutoRun
    {

        #region tab controls for configuration and technical forms

        // Both branches add the same ModelBasedMultiLevelPulsingControl first, then add
        // ModelBasedMultiLevelPulsingAEControl only in AE mode. The result holds one control in
        // other modes and two in AE mode. Only the container type depends on dual pulsing.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // With dual pulsing, the state-dependent flow layout is used with its default
            // settings. Without it, the plain page layout below is set up by hand.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase frequencyModelBasedTabControl = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                ModelBasedMultiLevelPulsingControl modelBasedMultilevel = new ModelBasedMultiLevelPulsingControl(this);
                frequencyModelBasedTabControl.AddControl(modelBasedMultilevel);
                // Any mode other than VFPMode.AE skips the second control, so non-AE users see
                // only the multilevel model-based settings.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    frequencyModelBasedTabControl.AddControl(new ModelBasedMultiLevelPulsingAEControl(this));
                }
                return frequencyModelBasedTabControl;
            }
            else
            {
                ConfigurationPageFlowLayout frequencyModelBasedTabControl = new ConfigurationPageFlowLayout();
                // DockStyle.None keeps the panel from filling its parent. TopDown then stacks the
                // added controls vertically instead of side by side.
                frequencyModelBasedTabControl.Dock = DockStyle.None;
                frequencyModelBasedTabControl.FlowDirection = FlowDirection.TopDown;
                ModelBasedMultiLevelPulsingControl modelBasedMultilevel = new ModelBasedMultiLevelPulsingControl(this);
                frequencyModelBasedTabControl.AddControl(modelBasedMultilevel);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    frequencyModelBasedTabControl.AddControl(new ModelBasedMultiLevelPulsingAEControl(this));
                }
                return frequencyModelBasedTabControl;
            }
        }

        // The recipe control gets its editor from GetEditRecipeForm. A subclass that overrides
        // only that method changes the editor that this tab opens.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }
        // Returns a new dual-pulsing recipe editor each time it is called. Two recipe tab controls
        // built in a row therefore never share one form instance.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm(this);
        }
        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // The configuration PIN tab shows the primary and extended PIN read-only, as two sub-tabs
        // in that order. GetPINTechnicalControl builds the matching technical tab from temporary
        // PIN controls instead.
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl pinConfigTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl pinReadOnByfld = new PINReadOnlyControl(this);
            pinConfigTabControl.AddTab("Primary PIN", pinReadOnByfld, false);

            ExtendedPINReadOnlyControl extpinReadOnByfld = new ExtendedPINReadOnlyControl(this);
            pinConfigTabControl.AddTab("Extended PIN", extpinReadOnByfld, false);

            return pinConfigTabControl;
        }

        // The two user card controls are stacked top-down, with the readback filter settings above
        // the low-scale settings. Unlike the match tab, the Dock property is left at the layout's
        // default.
        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout configTabControl = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown
            };

            UserReadbackFilterConfigControl ctl1 = new UserReadbackFilterConfigControl(this);
            configTabControl.AddControl(ctl1);

            UserCardLowScaleControl ctl2 = new UserCardLowScaleControl(this);
            configTabControl.AddControl(ctl2);

            return configTabControl;
        }

        // The General tab has only the setpoint change mask time control, returned directly
        // without a wrapping layout.
        protected override Control GetGeneralTabControl()
        {
            return new SetpointChangeMaskTimeControl(this);
        }

        // The five match controls are added at half width in this order: control mode, tuning
        // parameters, process status, PIN diode, factory restore. The ignition preset control
        // comes after a flow-break dummy, so it does not follow straight on from the factory
        // restore control.
        protected virtual Control GetMatchTabControl()
        {
            ConfigurationPageFlowLayout configTabControl = new ConfigurationPageFlowLayout()
            {
                Dock = DockStyle.None,
                FlowDirection = FlowDirection.TopDown
            };
            configTabControl.AddControl(new MatchControlModeControl(this), WidthAdjust.HalfWidth);
            configTabControl.AddControl(new MatchTuningParametersControl(this), WidthAdjust.HalfWidth);
            configTabControl.AddControl(new MatchProcessStatusControl(this), WidthAdjust.HalfWidth);
            configTabControl.AddControl(new MatchPinDiodeControl(this), WidthAdjust.HalfWidth);
            configTabControl.AddControl(new MatchFactoryRestoreControl(this), WidthAdjust.HalfWidth);
            // Without this dummy, the ignition preset control would simply continue the same flow
            // after the factory restore control.
            configTabControl.AddFlowBreakDummy();

            configTabControl.AddControl(new IgnitionPresetPinDiodeControl(this), WidthAdjust.HalfWidth);

            return configTabControl;
        }

        // The config file tab is a single DeviceConfigControl bound to this device, with no extra
        // layout.
        protected override Control GetConfigFileTabControl()
        {

            return new DeviceConfigControl(this);
        }

        protected override Control GetSyncTechTabControl()
        {

            return new SyncTechControl(this);
        }

        // The IMD tab is likewise one control, returned without a container.
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Creates a new Smith chart form on every call. The two numeric arguments are passed
        // exactly as written here.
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

        // The statistics form is built from two parts bound to this device. One is the
        // gamma-squared dual-pulsing display. The other is the parameters control for acquisition
        // percent mode with a time window.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayGammaSquaredDualPulsingControl(this),
                new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        // Only AE mode gets the debug FastDAQ form. Every other VFPMode value falls through to the
        // standard FastDAQForm.
        protected override ElvoZo GetFastDAQForm()
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
                return new FastDAQDebugForm(this);

            return new FastDAQForm(this);
        }

        // Ten tabs are always added in fixed order, from PIN through Fan. LED Panel and CEX are
        // appended only when their feature flags are set, so the form has 10, 11 or 12 tabs. The
        // boolean passed with each tab differs per tab and is forwarded to TechnicalForm.AddTab
        // unchanged.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();

            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), false);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);

            // When Features.LED is false, GetLEDPanelTechnicalControl is never called, so no LED
            // panel control is created.
            if (Features.LED)
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);

            // The CEX tab, when present, always comes after the LED Panel tab if that one was
            // added too.
            if (Features.CEX == true)
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);

            return technicalForm;
        }

        // The technical PIN tab uses the temporary PIN controls for the primary and extended PIN.
        // This is unlike the read-only controls on the configuration PIN tab.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl pinTechnicalTabControl = new TechnicalSubTabControl();

            TemporaryPINControl pinTempOnByfld = new TemporaryPINControl(this);
            pinTechnicalTabControl.AddTab("Primary PIN", pinTempOnByfld, false);

            ExtendedTemporaryPINControl extpinTempOnByfld = new ExtendedTemporaryPINControl(this);
            pinTechnicalTabControl.AddTab("Extended PIN", extpinTempOnByfld, false);

            return pinTechnicalTabControl;
        }

        // Three DAC sliders are added to the loop operation control in this order: RF drive state
        // 1, RF drive state 0, then the buck DAC. Each slider names its hardware target by
        // DACDevice and Channel, and Maximum caps its range.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl loopOperationTechnicalControl = new LoopOperationControl(this);
            // RF drive state 1 is DAC device 3, channel 1. Its maximum is 0xFFFF, which is 65535.
            DACSliderBaseControl rfDrive1DACControl = new DACSliderBaseControl(this)
            {
                DACDevice = 3,
                Channel = 1,
                Maximum = 0xFFFF,
                DACName = "RF Drive DAC State 1"
            };
            loopOperationTechnicalControl.AddControl(rfDrive1DACControl);
            // RF drive state 0 uses the same device 3 and the same 65535 maximum, on channel 0. It
            // is added after state 1.
            DACSliderBaseControl rfDrive0DACControl = new DACSliderBaseControl(this)
            {
                DACDevice = 3,
                Channel = 0,
                Maximum = 0xFFFF,
                DACName = "RF Drive DAC State 0"
            };
            loopOperationTechnicalControl.AddControl(rfDrive0DACControl);
            // The buck DAC is device 4, channel 0. Its maximum is 50000 rather than the full 65535
            // used by the RF drive sliders.
            DACSliderBaseControl buckDACControl = new DACSliderBaseControl(this)
            {
                DACDevice = 4,
                Channel = 0,
                Maximum = 50000,
                DACName = "Buck DAC"
            };
            loopOperationTechnicalControl.AddControl(buckDACControl);
            return loopOperationTechnicalControl;
        }

        // Both ADC views go into an AutoRefreshFlowLayoutBase: first the HF motherboard onboard
        // ADC, then the buck ADC.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase adcTechnicalControl = new AutoRefreshFlowLayoutBase();
            HFMotherboardOnboardADCControl motherboardOnboardADCControl = new HFMotherboardOnboardADCControl(this);
            adcTechnicalControl.AddControl(motherboardOnboardADCControl);
            BuckADCControl buckADCControl = new BuckADCControl(this);
            adcTechnicalControl.AddControl(buckADCControl);
            return adcTechnicalControl;
        }

        // The measurement page has two sub-tabs. "Standard" is a centered flow layout holding the
        // measurement ADC data and then the dynamic PIN correction factors. "Instantaneous" holds
        // the instantaneous coefficients control. The two tabs are added with different boolean
        // flags, false and true.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalSubTabControl measurementTechnicalControl = new TechnicalSubTabControl();

            TechnicalPageFlowLayout standardTabControl = new TechnicalPageFlowLayout();
            standardTabControl.Alignment = PanelAlignment.Center;

            MeasurementDataADCControl measurementDataADCControl = new MeasurementDataADCControl(this);
            standardTabControl.AddControl(measurementDataADCControl);
            MeasurementCorrectionFactorsDynamicPinControl measurementCorrectionFactorsDynamicPinControl =
                new MeasurementCorrectionFactorsDynamicPinControl(this);
            standardTabControl.AddControl(measurementCorrectionFactorsDynamicPinControl);

            measurementTechnicalControl.AddTab("Standard", standardTabControl, false);

            InstantaneousCoefficientsControl instantaneousCoefficientsControl = new InstantaneousCoefficientsControl(this);
            measurementTechnicalControl.AddTab("Instantaneous", instantaneousCoefficientsControl, true);

            return measurementTechnicalControl;
        }

        // The user card control is filled in three groups. The input and output latch data go in
        // as half-width latched controls. The setpoint and DC bias inputs go in as full-width
        // input controls. The forward and reflected power DACs go in as full-width output
        // controls.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl UserCardBaseTechnicalControl = new UserCardBaseControl(this);

            InputLatchDataControl inputLatchDataTechnicalControl = new InputLatchDataControl(this);
            UserCardBaseTechnicalControl.AddLatchedControl(inputLatchDataTechnicalControl, WidthAdjust.HalfWidth);

            OutputLatchDataControl outputLatchDataTechnicalControl = new OutputLatchDataControl(this);
            UserCardBaseTechnicalControl.AddLatchedControl(outputLatchDataTechnicalControl, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl setpointInputTechnicalControl = new UserCardSetpointInputControl(this);
            UserCardBaseTechnicalControl.AddInputControl(setpointInputTechnicalControl, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl dcBiasInputTechnicalControl = new UserCardDCBiasInputControl(this);
            UserCardBaseTechnicalControl.AddInputControl(dcBiasInputTechnicalControl, WidthAdjust.FullWidth);

            ForwardPowerDACControl forwardPowerDACTechnicalControl = new ForwardPowerDACControl(this);
            UserCardBaseTechnicalControl.AddOutputControl(forwardPowerDACTechnicalControl, WidthAdjust.FullWidth);

            ReflectedPowerDACControl reflectedPowerDACTechnicalControl = new ReflectedPowerDACControl(this);
            UserCardBaseTechnicalControl.AddOutputControl(reflectedPowerDACTechnicalControl, WidthAdjust.FullWidth);

            // PIN is indexed at 8, which is its ninth element counting from zero. When that
            // element is '8', a third output, the delivered power DAC, is added. Any other value
            // leaves just the forward and reflected power DACs.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPowerDACTechnicalControl = new DeliveredPowerDACControl(this);
                UserCardBaseTechnicalControl.AddOutputControl(deliveredPowerDACTechnicalControl, WidthAdjust.FullWidth);
            }

            return UserCardBaseTechnicalControl;
        }

        // The thermistor page is a centered top-down layout with a single control, the coldplate
        // water thermistor.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout thermistorCtlLayout = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };
            ColdplateWaterThermistorControl coldplateWaterThermistorControl = new ColdplateWaterThermistorControl(this);
            thermistorCtlLayout.AddControl(coldplateWaterThermistorControl);
            return thermistorCtlLayout;
        }

        // The DMA page stacks the dual-pulsing register editor above the DC section FPGA RF
        // control, in a centered top-down layout.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout dmaCtlLayout = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };
            RegisterEditorControlDualPulsing registerEditor = new RegisterEditorControlDualPulsing(this);
            dmaCtlLayout.AddControl(registerEditor);
            DCSectionFPGARFControl dcSectionFPGAControl = new DCSectionFPGARFControl(this);
            dmaCtlLayout.AddControl(dcSectionFPGAControl);
            return dmaCtlLayout;
        }

        // The masked faults tab is the non-volatile set-state control, returned directly with no
        // surrounding layout.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl maskedFaultsNVSetStateControl =
                new MaskedFaultsNVSetStateControl(this);
            return maskedFaultsNVSetStateControl;
        }

        // The performance monitor tab is the statistics control on its own, returned directly.
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            PerformanceMonitorStatisticsControl performanceMonitorControl = new PerformanceMonitorStatisticsControl(this);
            return performanceMonitorControl;
        }

        // The fan page stacks the fan operation control above a group that holds the fan speed
        // control. The fan speed control is put inside its auto-refresh group before the group is
        // added to the page.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout fanCtlLayout = new TechnicalPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };
            FanOperation4Control fanOperationControl = new FanOperation4Control(this);
            // new AnchorStyles() is AnchorStyles.None, so this control is not tied to any edge of
            // the centered layout. The speed group below gets the same setting.
            fanOperationControl.Anchor = new AnchorStyles();
            AutoRefreshGroupBase fanSpeedGroup = new AutoRefreshGroupBase();
            fanSpeedGroup.Anchor = new AnchorStyles();
            FanSpeed4SingleCommandControl fanSpeedTechnicalControl = new FanSpeed4SingleCommandControl(this);
            fanSpeedGroup.AddControl(fanSpeedTechnicalControl);
            fanCtlLayout.AddControl(fanOperationControl);
            fanCtlLayout.AddControl(fanSpeedGroup);
            return fanCtlLayout;
        }

        // The LED panel tab is one control, returned directly. It is only built when
        // GetTechnicalForm finds Features.LED set.
        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControl LEDPanelTechnicalControl = new LEDPanelControl(this);
            return LEDPanelTechnicalControl;
        }

        #endregion
    }
#pragma warning restore 0108
}
