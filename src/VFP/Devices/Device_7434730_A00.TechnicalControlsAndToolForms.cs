/*
 * Builds the Windows Forms controls and forms that this device shows in its configuration tabs,
 * tool windows and technical form. Each factory method creates new controls and passes the device
 * itself, so every control reads and writes through one of the interfaces the class implements.
 * Layout containers keep children in the order they are added, so the order of AddControl and
 * AddTab calls sets the on-screen order. Several choices depend on runtime state:
 * Features.DualPulsing, Features.LED, Features.CEX, AppStatus.VFP_MODE, and single characters of
 * PIN. The methods are virtual or override AEDevice members, so a derived device can replace one
 * tab without rebuilding the others.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.SweepLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434730_A00:
        AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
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
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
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
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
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
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        // Returns a new container on every call, holding the detune-tenths control and, only in AE
        // mode, the AE model-based control. The dual-pulsing flag decides which container is used,
        // but both branches add the same children in the same order.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            if (Features.DualPulsing)
            {
                // In dual-pulsing builds, the children go into the dual-pulse state-dependent
                // layout instead of a plain configuration page.
                var stateDependent = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                var modelBasedDetuneTenths = new ModelBasedMutliLevelPulsingDetuneTenthsControl(this);
                stateDependent.AddControl(modelBasedDetuneTenths, WidthAdjust.None);
                // The AE-only control is added after the detune control, so in AE mode it always
                // appears second.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    stateDependent.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return stateDependent;
            }
            else
            {
                var page = new ConfigurationPageFlowLayout();
                // With DockStyle.None the page keeps its own size instead of filling its parent,
                // and TopDown stacks the two controls vertically.
                page.Dock = DockStyle.None;
                page.FlowDirection = FlowDirection.TopDown;
                var freqModelBasedDetuneTenthsControl = new ModelBasedMutliLevelPulsingDetuneTenthsControl(this);
                page.AddControl(freqModelBasedDetuneTenthsControl, WidthAdjust.None);
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    page.AddControl(new ModelBasedMultiLevelPulsingAEControl(this), WidthAdjust.None);
                }
                return page;
            }
        }

        // The edit-recipe form comes from GetEditRecipeForm, so overriding that method alone
        // changes which editor the recipe control opens.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl((IRecipe)this, GetEditRecipeForm());
        }

        // Always returns the dual-pulsing recipe editor; unlike the model-based sub tab, no
        // feature flag is checked here.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingForm((IEditRecipeDualPulsing)this);
        }

        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }

        // The configuration PIN tab is read-only; the technical form's PIN tab builds PINControl
        // instead.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        protected override Control GetUserCardTabControl()
        {
            // TopDown stacks the three user-card controls in this order: readback filter, low
            // scale, then card configuration.
            var page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
            var userReadbackFilterControl = new UserReadbackFilterConfigControl(this);
            page.AddControl(userReadbackFilterControl, WidthAdjust.None);
            var userCardLowScaleControl = new UserCardLowScaleControl(this);
            page.AddControl(userCardLowScaleControl, WidthAdjust.None);
            var userCardConfigControl = new UserCardConfigurationControl(this);
            page.AddControl(userCardConfigControl, WidthAdjust.None);
            return page;
        }

        protected override Control GetGeneralTabControl()
        {
            // The General tab consists of this single setpoint-change mask-time control.
            return new SetpointChangeMaskTimeControl(this);
        }

        // The config-file tab shows the device configuration control bound to this device.
        protected override Control GetConfigFileTabControl()
        {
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

        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 1, 0.0);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The statistics form is assembled from two parts, a gamma-squared dual-pulsing display
        // and a parameters control with acquisition-percent mode and time window, both bound to
        // this device.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(
                new StatisticsDisplayGammaSquaredDualPulsingControl(this),
                new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm(this);
        }

        // Tabs appear in the order added, and each Get...TechnicalControl method runs only when
        // its tab is added. Twelve tabs are unconditional. The LED Panel and CEX tabs are added
        // only when their features are on, so the form has 12, 13 or 14 tabs, and the LED and CEX
        // controls are never constructed when their feature is off.
        protected override ElvoZo GetTechnicalForm()
        {
            var technicalForm = new TechnicalForm();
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
            // The LED Panel tab, when present, sits between Fan and DC Section.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
            // The CEX tab, when present, comes after DC Section and before DC Fault Log.
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            technicalForm.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            return technicalForm;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // Adds three DAC sliders to the loop operation control, in this order: power control state
        // 1, power control state 0, DC rail. Each slider selects its hardware through DACDevice
        // and Channel, and DACName is its label.
        protected override Control GetControlLoopTechnicalControl()
        {
            var loopOperationControl = new LoopOperationControl(this);

            // The state 1 power-control slider addresses DAC device One, channel 1.
            var powerControlDAC1State1 = new DACSliderBaseControl(this);
            powerControlDAC1State1.DACDevice = DACDeviceID.One;
            powerControlDAC1State1.Channel = 1;
            powerControlDAC1State1.DACName = "Power Control DAC State 1";
            loopOperationControl.AddControl(powerControlDAC1State1);

            var powerControlDAC1State0 = new DACSliderBaseControl(this);
            powerControlDAC1State0.DACDevice = DACDeviceID.One;
            powerControlDAC1State0.DACName = "Power Control DAC State 0";
            loopOperationControl.AddControl(powerControlDAC1State0);

            // The DC rail slider addresses a different DAC device, Four, on channel 0.
            var dcRailDAC = new DACSliderBaseControl(this);
            dcRailDAC.DACDevice = DACDeviceID.Four;
            dcRailDAC.Channel = 0;
            dcRailDAC.DACName = "DC Rail DAC";
            loopOperationControl.AddControl(dcRailDAC);

            return loopOperationControl;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The four SPI-bus ADC readouts share one auto-refresh page, in this order:
            // motherboard onboard, buck, RF control, main boost.
            var page = new AutoRefreshFlowLayoutBase();
            var motherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
            page.AddControl(motherboardOnboardADCControl, WidthAdjust.None);
            var buckADCControl = new BuckADCControl(this);
            page.AddControl(buckADCControl, WidthAdjust.None);
            var rfControlADCControl = new RFControlADCControl(this);
            page.AddControl(rfControlADCControl, WidthAdjust.None);
            var mainBoostADCControl = new MainBoostADCControl(this);
            page.AddControl(mainBoostADCControl, WidthAdjust.None);
            return page;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // The centred page places the measurement data control before the correction factors
            // control.
            var page = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            var measurementDataControl = new MeasurementDataControl(this);
            page.AddControl(measurementDataControl, WidthAdjust.None);
            var measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            page.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);
            return page;
        }

        // The user-card page has three groups: latched data, inputs and outputs. The two latch
        // controls are added at half width, while the input and output controls take the full
        // width.
        protected override Control GetUserCardTechnicalControl()
        {
            var userCardBaseControl = new UserCardBaseControl(this);

            var inputLatchDataControl = new InputLatchDataControl(this);
            userCardBaseControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth);

            var outputLatchDataControl = new OutputLatchDataControl(this);
            userCardBaseControl.AddLatchedControl(outputLatchDataControl, WidthAdjust.HalfWidth);

            var setpointInputControl = new UserCardSetpointInputControl(this);
            // Setpoint and DC bias input controls go into the input group, in that order.
            userCardBaseControl.AddInputControl(setpointInputControl, WidthAdjust.FullWidth);

            var dcBiasInputControl = new UserCardDCBiasInputControl(this);
            userCardBaseControl.AddInputControl(dcBiasInputControl, WidthAdjust.FullWidth);

            // Forward and reflected power DAC controls are always added to the output group.
            var forwardPowerDACControl = new ForwardPowerDACControl(this);
            userCardBaseControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);

            var reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            userCardBaseControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);

            // The delivered-power DAC control is added only when the character at index 8 (the
            // ninth) of PIN is '8'. With any other character the output group holds just the
            // forward and reflected controls. Indexing requires PIN to be at least nine characters
            // long.
            if (PIN[8] == '8')
            {
                var deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                userCardBaseControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
            }

            return userCardBaseControl;
        }
        
        // The coldplate water thermistor always comes first. The first PIN character then selects
        // between the "6" control variants and the standard ones for boost, buck and RF control.
        protected override Control GetThermistorTechnicalControl()
        { 
            var page = new TechnicalPageFlowLayout();
            page.Alignment = PanelAlignment.Center;
            page.FlowDirection = FlowDirection.TopDown;

            var coldplateWaterControl = new ColdplateWaterThermistorControl(this);
            page.AddControl(coldplateWaterControl, WidthAdjust.None);

            // Only an exact 'B' at index 0 selects the "6" variants; any other first character
            // falls to the standard controls. An empty PIN cannot be indexed here.
            if (PIN[0] == 'B')
            {
                var boostThermistorControl = new BoostThermistor6HalfBridge3Control(this);
                page.AddControl(boostThermistorControl, WidthAdjust.None);
                // The flow break is placed after the boost control in both branches, so the buck
                // and RF control thermistors start past the break whichever variant is used.
                page.AddFlowBreakDummy();
                var buckThermistorControl = new BuckThermistor6Control(this);
                page.AddControl(buckThermistorControl, WidthAdjust.None);
                var rfControlThermistorControl = new RFControlThermistor6Control(this);
                page.AddControl(rfControlThermistorControl, WidthAdjust.None);
            }
            else
            {
                var boostThermistorControl = new BoostThermistorControl(this);
                page.AddControl(boostThermistorControl, WidthAdjust.None);
                page.AddFlowBreakDummy();
                var buckThermistorControl = new BuckThermistorControl(this);
                page.AddControl(buckThermistorControl, WidthAdjust.None);
                var rfControlThermistorControl = new RFControlThermistorControl(this);
                page.AddControl(rfControlThermistorControl, WidthAdjust.None);
            }
            return page;
        }

        protected override Control GetDMATechnicalControl()
        {
            // The DMA page stacks the dual-pulsing register editor above the DC-section FPGA RF
            // control, centred.
            var page = new TechnicalPageFlowLayout() {Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown};
            var registerEditorDualPulsingControl = new RegisterEditorControlDualPulsing(this);
            page.AddControl(registerEditorDualPulsingControl, WidthAdjust.None);
            var dcSectionFPGARFControl = new DCSectionFPGARFControl(this);
            page.AddControl(dcSectionFPGARFControl, WidthAdjust.None);
            return page;
        }

        // The Masked Faults tab uses the variant that also sets non-volatile masked-fault state.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        // The fan operation control sits directly on the page. Fan speed and air-flow readouts are
        // grouped inside an auto-refresh group, which is then added after the operation control.
        // With Anchor set to None, both the operation control and the group stay centred in the
        // centred top-down page instead of stretching.
        protected override Control GetFanTechnicalControl()
        {
            var page = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center};
            var fanOperationControl = new FanOperation4Control(this);
            fanOperationControl.Anchor = AnchorStyles.None;
            var autoRefreshGroupBase = new AutoRefreshGroupBase();
            autoRefreshGroupBase.Anchor = AnchorStyles.None;
            // The speed and air-flow controls are added to the group before the group is placed on
            // the page; their order inside the group is speed, then air flow.
            var fanSpeedSingleCommandControl = new FanSpeed4SingleCommandControl(this);
            autoRefreshGroupBase.AddControl(fanSpeedSingleCommandControl);
            var fanAirFlowControl = new FanAirFlowControl(this);
            autoRefreshGroupBase.AddControl(fanAirFlowControl);
            page.AddControl(fanOperationControl, WidthAdjust.None);
            page.AddControl(autoRefreshGroupBase, WidthAdjust.None);
            return page;
        }

        // Built only when Features.LED is set, because GetTechnicalForm calls this method inside
        // that check.
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // The DC Section page refreshes the three-phase AC line readout and the DC voltage/current
        // readout together, with the AC line shown first.
        protected override Control GetDCSectionTechnicalControl()
        {
            var page = new AutoRefreshFlowLayoutBase();
            var acLine3PhaseControl = new ACLine3PhaseControl(this);
            page.AddControl(acLine3PhaseControl, WidthAdjust.None);
            var dcVoltageCurrentControl = new DCVoltageCurrentControl(this);
            page.AddControl(dcVoltageCurrentControl, WidthAdjust.None);
            return page;
        }
    }
}
