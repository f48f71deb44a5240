/*
 * Builds the Windows Forms content that the device class supplies for its configuration sub tabs
 * and its technical form, through protected hooks that override or extend those of AEDevice. Every
 * method creates new control instances and passes this device to them; that works because the
 * class implements the long list of capability interfaces those controls take. Layout containers
 * receive controls in the order they are added, so the call order in each method sets the
 * on-screen order. Feature flags on Features (DualPulsing, LED, CEX, TwoInverters) decide which
 * controls or tabs are built. GetTechnicalForm calls the technical getters to fill its tabs, and
 * GetRecipeTabControl calls GetEditRecipeForm.
 */
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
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
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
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
    internal partial class Device_7434741_A00 : AEDevice,
                                        IPowerOnOff,
                                        IControlMode,
                                        IRegulationModeMultiLevelPulsing,
                                        IRegulationMode,
                                        ISetpointDualLevelPulsing,
                                        ISetpoint,
                                        IPowerReadoutSingleDualPulsing,
                                        IFrequencyReadoutSingleDualPulsing,
                                        IExternalReadbackBias,
                                        IUnitInfo,
                                        IFenneRo,
                                        IProcessStatus,
                                        IGeneratorReadings,
                                        IFaultsWarnings,
                                        IBasicViewDualPulsing,
                                        IBasicViewStandard,
                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        IFrequencyBasicMultiLevelPulsing,
                                        IFrequencyBasic,
                                        ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        IGammaThresholdModeMultiLevelPulsing,
                                        IGammaThresholdMultiLevelPulsing,
                                        IIgnitionMode,
                                        IFrequencyStepMultiLevelPulsing,
                                        IFrequencyStep,
                                        IFrequencyStepGain,
                                        ISweepAutoFrequency,
                                        IFrequencySkip,
                                        IFrequencyTuningMode,
                                        IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                        IConfigurableIgnitionMultiLevelPulsing,
                                        IFrequencyTuningMaxTimeMLP,
                                        IFastIgnitionTuningStepBounds,
                                        IFastIgnitionTuning,
                                        IFastIgnition,
                                        ITuningDelayEvent,
                                        IModelBasedMultiLevelPulsingSecondState,
                                        IModelBasedMultiLevelPulsing,
                                        IModelBasedMultiLevelPulsingAE,
                                        IPulsingMode,
                                        IPulsingParametersTenthsSimultaneousSend,
                                        ISyncDelayDualPulsing,
                                        ISlaveDualPulsing,
                                        IPulsingOutput,
                                        IPulsingRamp,
                                        IPulseMeasurementDelays,
                                        ISweepParametersMultiLevelPulsing,
                                        IPulsingCapabilities,
                                        IPulseWarningFaultStatus,
                                        IMeasuredPulsingParametersOutputDelaysFormat2,
                                        IMeasuredPulsingParameters,
                                        IPulseWarningErrorThreshold,
                                        IPowerEdgeRampingDualPulsingOffState,
                                        IFrequencyEdgeRampingDualPulsing,
                                        IPowerLimitsCorrectionCoeff,
                                        IPowerLimits,
                                        ISetPointRampingMultiLevelPulsing,
                                        IRampingMemoryMode,
                                        IArcConfigurationReflectedPowerThreshold,
                                        IArcConfiguration,
                                        IArcStatus,
                                        ISerialPort,
                                        INetwork,
                                        IDeviceConfig,
                                        IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                        IEditRecipeDualPulsingFinalOutputFreqDuty,
                                        IEditRecipeDualPulsingFinalOutput,
                                        IEditRecipeDualPulsing,
                                        IEditRecipe,
                                        IRecipeOperation,
                                        IUserReadbackFilterConfig,
                                        IUserCardLowScale,
                                        IUserCardConfiguration,
                                        ICexControl,
                                        IRealTimeClock,
                                        IReflectedPowerTimer,
                                        IAutoStabilityExtended,
                                        IAutoStability,
                                        IDualPulsingParamConsolidated,
                                        IWatchdog,
                                        IIMDControl,
                                        IPINReadOnly,
                                        IPINEdit,
                                        ITemporaryPINEdit,
                                        IExtendedTemporaryPINEdit,
                                        IExtendedPINEdit,
                                        IExtendedPINReadOnly,
                                        IPerformanceMonitorStatistics,
                                        IFanOperation4,
                                        IFanSpeed4SingleCommand,
                                        IFanSmokeDetector2,
                                        ILEDPanel,
                                        IACLine3Phase,
                                        IDCVoltageOffsetCalibration,
                                        IDCCurrentOffsetCalibration,
                                        IPhaseOffsetCalibration,
                                        IOutputAmplitudeScaleFactor,
                                        IOutputPhaseCalibrationValue,
                                        ILoopOperationRFBiasSecondary,
                                        ILoopOperationRFBiasDrive,
                                        IDACSlider,
                                        IMotherboardOnboardADC,
                                        IUserCardADC,
                                        IDCSectionADC2,
                                        IDCSectionADC1,
                                        IRFCBoardADCControl,
                                        IMeasurementData,
                                        IMeasurementCorrectionFactors,
                                        IMaskedFaultsNVSetState,
                                        IMaskedFaultsNV,
                                        IRegisterEditorDualPulsing,
                                        IDCSectionFPGA,
                                        IControlLoopGainZenteno,
                                        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
                                        IThermistorDCRFColdplateHeatedAmbientCombiner,
                                        IAirFlowCFM,
                                        IThermistorDeltaTemperature,
                                        IThermistorResistanceCorrection,
                                        IUserCardBase,
                                        IOutputLatchData,
                                        IInputLatchData,
                                        IUserCardSetpointInputUnsignedGain,
                                        IUserCardDCBiasInputUnsignedGain,
                                        IForwardPowerDAC,
                                        IReflectedPowerDAC,
                                        IDeliveredPowerDAC,
                                        IEEPROMDigitalSignature,
                                        IEEPROM,
                                        ILogging,
                                        ISmithChart,
                                        IStatisticsDisplay,
                                        IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        IMonitor,
                                        IDataLogging,
                                        IInternalLoggingWithStatus,
                                        IInternalLogging,
                                        ILoggingEvent,
                                        ICommunicationLogging,
                                        ICustomerInternalDataLogging,
                                        ISweepLogWithPSync,
                                        ISweepLog,
                                        ITuningLog,
                                        IFastDAQThresholdTriggersDebug,
                                        IFastDAQThresholdTriggers,
                                        IFastDAQ,
                                        IResetStatistics,
                                        IAutoRun,
                                        IConfigFile,
                                        IEasyButtonConfigFile,
                                        IEasyButton
    {
        #region IConfigurationProvider

        /// <summary>
        /// Gets the pulse shaping sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPulseShapingSubTabControl()
        {
            // Top-down flow, so the pulse shaping controls are stacked by add order rather than
            // placed side by side.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

            // The power edge ramping control goes first, and each call to this method builds a new
            // instance bound to this device.
            PowerEdgeRampingDualPulsingOffStateControl powerEdgeRampingDualPulsingOffStateControl = new PowerEdgeRampingDualPulsingOffStateControl(this);
            layout.AddControl(powerEdgeRampingDualPulsingOffStateControl, WidthAdjust.HalfWidth);
            // The flow break dummy is placed between the two controls, so whatever break it adds
            // falls after the power control and before the frequency control.
            layout.AddFlowBreakDummy();

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            // Both ramping controls use HalfWidth, the same sizing as the other half-width
            // configuration panels in this file.
            layout.AddControl(frequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// Gets the PIN sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPINTabControl()
        {
            // The configuration PIN tab holds two sub tabs built from read-only PIN controls; the
            // technical side builds its own pair in GetPINTechnicalControl.
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl pinControl = new PINReadOnlyControl(this);
            // The third AddTab argument is false for both PIN sub tabs here, which matches the
            // technical PIN sub tabs.
            subTabControl.AddTab("Primary PIN", pinControl, false);

            // The extended PIN view is a separate control and tab, so primary and extended PIN
            // data appear on two pages and not in one panel.
            ExtendedPINReadOnlyControl extendedPinControl = new ExtendedPINReadOnlyControl(this);
            subTabControl.AddTab("Extended PIN", extendedPinControl, false);

            return subTabControl;
        }

        /// <summary>
        /// Gets the IMD Control sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetIMDTabControl()
        {
            // A single control fills the tab, so no layout wrapper is needed.
            return new IMDControl(this);
        }

        /// <summary>
        /// Gets the setpoint ramping sub tab control.
        /// </summary>
        /// <returns></returns>
        protected virtual Control GetSetpointRampingTabControl()
        {
            // This method is virtual, not an override, so derived device classes can replace the
            // whole setpoint ramping page.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.Alignment = PanelAlignment.Center;

            // The state 1 ramping control is always added, before any state 0 control, so it comes
            // first in the left-to-right flow.
            SetPointRampingMultiLevelPulsingControl pulsingControl1 = new SetPointRampingMultiLevelPulsingControl(this);
            // State is set before the control is added, so the control already carries its state
            // when the layout receives it.
            pulsingControl1.State = 1;
            layout.AddControl(pulsingControl1, WidthAdjust.HalfWidth);

            // A second ramping control for state 0 is added only when DualPulsing is on. Without
            // dual pulsing the page holds two controls (state 1 and memory mode); with it, three.
            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl pulsingControl0 = new SetPointRampingMultiLevelPulsingControl(this);
                pulsingControl0.State = 0;
                layout.AddControl(pulsingControl0, WidthAdjust.HalfWidth);
            }

            // The memory mode control is added after the state controls, so it always comes last
            // in the flow whichever branch ran.
            RampingMemoryModeControl memoryModeControl = new RampingMemoryModeControl(this);
            layout.AddControl(memoryModeControl, WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// Gets the serial port sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetSerialPortTabControl()
        {
            // One control fills the tab; it gets this device and so works through the serial port
            // members the class implements.
            return new SerialPortControl(this);
        }

        /// <summary>
        /// Gets the recipe operation sub tab control.
        /// </summary>
        /// <returns></returns>
        protected virtual Control GetRecipeTabControl()
        {
            // GetEditRecipeForm is called here, once for each recipe tab built, so each
            // RecipeOperationControl gets its own edit form instance. A derived class that
            // overrides GetEditRecipeForm changes the form used here too.
            return new RecipeOperationControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Gets the CexControl sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetCexTabControl()
        {
            // One control fills the tab, bound to this device.
            return new CexControl(this);
        }

        /// <summary>
        /// Gets the user card sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetUserCardTabControl()
        {
            // The three user card controls stack top to bottom in add order: readback filter, low
            // scale, then card configuration.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

            UserReadbackFilterConfigControl readbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            // WidthAdjust.None is used for all three user card controls, unlike the half-width
            // panels used on other pages.
            layout.AddControl(readbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userlowScaleControl = new UserCardLowScaleControl(this);
            layout.AddControl(userlowScaleControl, WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            layout.AddControl(userCardConfigurationControl, WidthAdjust.None);

            return layout;
        }

        /// <summary>
        /// Gets the RTC sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetRTCTabControl()
        {
            // One control fills the tab, bound to this device.
            return new RTCControl(this);
        }

        /// <summary>
        /// Gets the edit recipe form.
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetEditRecipeForm()
        {
            // Each call returns a new form instance; GetRecipeTabControl depends on this to give
            // each recipe control its own form.
            return new EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm(this);
        }

        /// <summary>
        /// Gets the arc management sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetArcManagementTabControl()
        {
            // Left-to-right, centred flow, so the two half-width arc panels can sit next to each
            // other.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };

            // The arc configuration control comes first, so it is placed before the status control
            // in the flow.
            ArcConfigurationReflectedPowerThresholdControl arcConfigurationControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            layout.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);

            // The arc status control is placed after the configuration control and uses the same
            // HalfWidth sizing.
            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            layout.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// Gets the control loop gain sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetControlLoopGainTabControl()
        {
            // One control fills the tab, bound to this device.
            return new ControlLoopGainZentenoControl(this);
        }

        /// <summary>
        /// Gets the reflected power timer sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetReflectedPowerTimerTabControl()
        {
            // One control fills the tab, bound to this device.
            return new ReflectedPowerTimerControl(this);
        }

        /// <summary>
        /// Gets the dual level pulsing sub tab control.
        /// </summary>
        /// <returns></returns>
        protected virtual Control GetDualLevelPulsingTabControl()
        {
            // Virtual rather than override, so derived devices can supply a different dual level
            // pulsing page.
            return new DualPulsingParamConsolidatedControl(this);
        }

        /// <summary>
        /// Gets the config file sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetConfigFileTabControl()
        {
            // One control fills the tab, bound to this device.
            return new DeviceConfigControl(this);
        }
        #endregion

        #region ITechnicalProvider

        /// <summary>
        /// Gets the technical form.
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetTechnicalForm()
        {
            // Tabs are added in the sequence below, and every getter runs at this point, so all
            // tab content is built together with the form instead of when a tab is first opened.
            TechnicalForm technicalForm = new TechnicalForm();

            // The PIN tab comes first; its content is the two-sub-tab control from
            // GetPINTechnicalControl.
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);

            // From here on the unconditional tabs follow in a fixed sequence. Eleven are always
            // added (PIN through Fan, then DC Section), so the form holds 11, 12 or 13 tabs
            // depending on the LED and CEX flags.
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            // The Fan tab content is a page that nests a group control; see
            // GetFanTechnicalControl.
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);
#pragma warning disable CS0162
            // ReSharper disable once HeuristicUnreachableCode
            if (Features.LED)
            {
                // The LED Panel tab is added only when Features.LED is set, and when present it
                // sits between Fan and DC Section.
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
#pragma warning restore CS0162
            // DC Section is added whatever the flags are, so it always follows Fan or LED Panel.
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
#pragma warning disable CS0162
            // ReSharper disable once HeuristicUnreachableCode
            if (Features.CEX)
            {
                // The CEX tab is added only when Features.CEX is set and is always the last tab
                // when present.
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
#pragma warning restore CS0162
            // The finished form is returned with all its tab content already built.
            return technicalForm;
        }

        /// <summary>
        /// Gets the PIN sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetPINTechnicalControl()
        {
            // Technical counterpart of GetPINTabControl: the same two sub tab titles, but with
            // temporary PIN controls instead of read-only ones.
            TechnicalSubTabControl subTabControl = new TechnicalSubTabControl();

            // Bound to this device, which implements the temporary PIN interfaces this control
            // needs.
            TemporaryPINControl pinControl = new TemporaryPINControl(this);
            subTabControl.AddTab("Primary PIN", pinControl, false);

            // The extended temporary PIN control is added second, so its sub tab follows Primary
            // PIN.
            ExtendedTemporaryPINControl extendedPinControl = new ExtendedTemporaryPINControl(this);
            subTabControl.AddTab("Extended PIN", extendedPinControl, false);

            return subTabControl;
        }

        /// <summary>
        /// Gets the performance monitor statistics sub tab control.
        /// </summary>
        /// <returns></returns>
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            // Virtual, so derived devices can swap in a different statistics control. The type
            // returned here is the extended statistics variant.
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        /// <summary>
        /// Gets the fan status sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetFanTechnicalControl()
        {
            // Top-down, centred flow: the fan operation control sits above the group that holds
            // speed and smoke detector readouts.
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };

            FanOperation4Control fanOperationControl = new FanOperation4Control(this);
            // Anchor is set to None on both top-level fan items, so their placement in the layout
            // is not tied to particular edges.
            fanOperationControl.Anchor = AnchorStyles.None;

            // The speed and smoke detector controls are put into this group, not straight into the
            // page, so they are added to the layout as one item.
            AutoRefreshGroupBase grp = new AutoRefreshGroupBase() { Anchor = AnchorStyles.None };

            FanSpeed4SingleCommandControl fanspeedcontrol = new FanSpeed4SingleCommandControl(this);
            grp.AddControl(fanspeedcontrol);

            // Added to the group after the speed control, so it follows speed inside the group.
            FanSmokeDetector2Control fanSmokeDetector2 = new FanSmokeDetector2Control(this);
            grp.AddControl(fanSmokeDetector2);
            // The two layout items are added only after the group is filled; the fan operation
            // control is added first, so it comes above the group.
            layout.AddControl(fanOperationControl, WidthAdjust.None);
            layout.AddControl(grp, WidthAdjust.None);

            return layout;
        }

        /// <summary>
        /// Gets the LED panel sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        /// <summary>
        /// Gets the DC section sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetDCSectionTechnicalControl()
        {
            // The default flow direction is kept here, unlike the top-down fan page.
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            // Both calibration controls are created before either is added; add order (voltage,
            // then current) sets their layout order.
            DCVoltageOffsetCalibrationControl dcVoltageOffsetControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl dcCurrentOffsetControl = new DCCurrentOffsetCalibrationControl(this);

            // Voltage offset is placed ahead of current offset.
            layout.AddControl(dcVoltageOffsetControl, WidthAdjust.None);
            layout.AddControl(dcCurrentOffsetControl, WidthAdjust.None);
            return layout;
        }

        /// <summary>
        /// Gets the cex control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetCEXTechnicalControl()
        {
            // The CEX page holds three calibration controls in add order: phase offset, amplitude
            // scale factor, output phase value.
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            // Bound to this device, which implements the phase offset calibration interface.
            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            layout.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            layout.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);

            // The output phase calibration control is added last, after the amplitude scale factor
            // control.
            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            layout.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

            return layout;
        }

        /// <summary>
        /// Gets the control loop sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetControlLoopTechnicalControl()
        {
#pragma warning disable CS0162 // Unreachable code detected
            // ReSharper disable once HeuristicUnreachableCode
            if (Features.TwoInverters)
            {
                // With two inverters this branch builds the whole page and returns, so the
                // single-inverter code below runs only when TwoInverters is off.
                LoopOperationRFBiasSecondaryControl loopOperationControl = new LoopOperationRFBiasSecondaryControl(this);

                // One double-lock slider drives channels 1 and 2 on DAC device 0, labelled
                // Inverter 1 and Inverter 2. In the single-inverter branch, channel 1 alone is
                // used, with a plain slider.
                DACSliderDoubleLockControl dacControl3 = new DACSliderDoubleLockControl(this)
                {
                    DACDevice = 0,
                    Channel = 1,
                    Channel2 = 2,
                    InvertLabel = "Inverter 1",
                    Invert2Label = "Inverter 2",
                    DACName = "RF Bias DAC"
                };
                // DAC sliders are added to the loop operation control itself, not to a separate
                // layout, so they appear within that panel.
                loopOperationControl.AddControl(dacControl3);

                // The DC rail slider (DAC device 1, channel 0) is the same in both branches; only
                // the RF bias slider and the outer control differ.
                DACSliderBaseControl dacControl4 = new DACSliderBaseControl(this)
                {
                    DACDevice = 1,
                    Channel = 0,
                    DACName = "DC Rail DAC"
                };
                loopOperationControl.AddControl(dacControl4);
                return loopOperationControl;
            }

            // Single-inverter path: a drive loop control in place of the secondary one, holding
            // two plain sliders.
            LoopOperationRFBiasDriveControl loopOperationControl2 = new LoopOperationRFBiasDriveControl(this);

            // The RF bias slider uses DAC device 0, channel 1, labelled Inverter 1, with no second
            // channel.
            DACSliderBaseControl dacControl1 = new DACSliderBaseControl(this)
            {
                DACDevice = 0,
                Channel = 1,
                InvertLabel = "Inverter 1",
                DACName = "RF Bias DAC"
            };
            loopOperationControl2.AddControl(dacControl1);

            // DC rail slider on DAC device 1, channel 0, matching the two-inverter branch.
            DACSliderBaseControl dacControl2 = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                Channel = 0,
                DACName = "DC Rail DAC"
            };
            loopOperationControl2.AddControl(dacControl2);
            return loopOperationControl2;
#pragma warning restore CS0162 // Unreachable code detected

        }

        /// <summary>
        /// Gets the SPI bus data sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // This page uses an auto-refresh flow layout, unlike the technical page layouts used
            // in the other getters.
            AutoRefreshFlowLayoutBase layout = new AutoRefreshFlowLayoutBase();

            // The three board ADC controls always come first, in motherboard, user card, then RFC
            // order.
            HFMotherboardOnboardADCControl motherboardOnboardADCControl = new HFMotherboardOnboardADCControl(this);
            layout.AddControl(motherboardOnboardADCControl, WidthAdjust.None);

            UserCardADCControl userCardADCControl = new UserCardADCControl(this);
            layout.AddControl(userCardADCControl, WidthAdjust.None);

            RFCBoardADCControl rfcBoardADCControl = new RFCBoardADCControl(this);
            layout.AddControl(rfcBoardADCControl, WidthAdjust.None);

            // The flow break dummy is added after the three board ADC controls and before the DC
            // section controls, so the two groups are kept apart in the flow.
            layout.AddFlowBreakDummy();

#pragma warning disable CS0162
            // ReSharper disable once HeuristicUnreachableCode
            if (Features.TwoInverters)
            {
                // With two inverters, the dual-inverter versions of both DC section ADC controls
                // are used. Either branch adds exactly two DC section controls, so the page always
                // has five ADC controls.
                DCSectionADC1DualInverterControl dcSectionADC1DualInverterControl = new DCSectionADC1DualInverterControl(this);
                layout.AddControl(dcSectionADC1DualInverterControl, WidthAdjust.None);

                DCSectionADC2DualInverterControl dcSectionADC2DualInverterControl = new DCSectionADC2DualInverterControl(this);
                layout.AddControl(dcSectionADC2DualInverterControl, WidthAdjust.None);
            }
            else
            {
                // Single-inverter path: the plain DC section ADC1 and ADC2 controls, added in that
                // order.
                DCSectionADC1Control dcSectionADC1Control = new DCSectionADC1Control(this);
                layout.AddControl(dcSectionADC1Control, WidthAdjust.None);

                DCSectionADC2Control dcSectionADC2Control = new DCSectionADC2Control(this);
                layout.AddControl(dcSectionADC2Control, WidthAdjust.None);
            }
#pragma warning restore CS0162
            return layout;
        }

        /// <summary>
        /// Gets the measurement sub tab control.
        /// </summary>
        /// <returns></returns>
        protected override Control GetMeasurementTechnicalControl()
        {
            // Centred layout with measurement data placed ahead of the correction factors.
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            layout.AddControl(measurementDataControl, WidthAdjust.None);

            // The correction factors control is added second, so it follows the data control in
            // the flow.
            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            layout.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

            return layout;
        }

        #endregion
    }
}
