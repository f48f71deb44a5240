/*
 * Builds the Windows Forms screens for one device model: configuration tabs, a tabbed technical
 * form and several accessory forms. Each one comes from an override or virtual factory method that
 * creates controls, hands each control this device instance, and arranges them in flow layouts,
 * groups or sub-tabs. Flags in Features decide which tabs appear and which control variants are
 * used, such as the user card, LED panel, CEX and dual-inverter layouts.
 * SetupConfigurationVariables fills the ControlModes and IgnitionModes tables with numeric codes
 * and display names, clearing each table first.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    /// <summary>
    /// Device_7436007_A00
    /// </summary>
    internal partial class Device_7436007_A00 : AEDevice,
        // Accessory Forms
        IResetStatistics,
        IIMDControl,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        IStatisticsDisplay,
        IStatisticsSamplePulseMaskAcquisitionPercentMode,
        IStatisticsSamplePulseMaskAcquisition,
        IStatisticsSamplePulseMask,
        IStatisticsSampleParams,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRun,

        // Generator Forms
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,

        // Configuration Forms
        IFrequencyBasicAndRampTime,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        ISweepParameters,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTime,
        IFastIgnitionTuning,
        IFastIgnition,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPulseMeasurementDelays,
        IPulsingRamp,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        IRampingMemoryMode,
        ISetPointRamping,
        IAutoStabilityExtended,
        IAutoStability,
        ISerialPort,
        IReflectedPowerTimer,
        IControlLoopGain,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        ISetpointChangeMaskTime,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IRealTimeClock,
        IWatchdog,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IEditRecipe,
        IEditRecipeFinalOutput,
        IRecipe,
        ICexControl,

        // Technical Forms
        IPINEdit,
        IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed,
        IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        ILoopOperationRFBiasDrive,
        ILoopOperationRFBiasSecondary,
        IDACSlider,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditor32Bit,
        IDCSectionFPGA,
        IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC
    {
        #region IConfiguration

        // Builds the arc management tab. The reflected-power threshold control and the arc status
        // control are each added at half width in a left-to-right, centered flow, so they sit side
        // by side rather than stacked.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout Result = new ConfigurationPageFlowLayout();
            Result.FlowDirection = FlowDirection.LeftToRight;
            Result.Alignment = PanelAlignment.Center;

            // Both controls get this device instance; they are added in this order, threshold
            // first and status second.
            ArcConfigurationReflectedPowerThresholdControl ArcConfigurationReflectedPowerThreshold = new ArcConfigurationReflectedPowerThresholdControl(this);
            Result.AddControl(ArcConfigurationReflectedPowerThreshold, WidthAdjust.HalfWidth);

            ArcStatusControl ArcStatus = new ArcStatusControl(this);
            Result.AddControl(ArcStatus, WidthAdjust.HalfWidth);

            return Result;
        }

        /// <summary>
        /// Creates the Reflected Power Timer configuration tab control.
        /// </summary>
        /// <returns>Tab Control for the Reflected Power Timer configuration.</returns>
        protected override Control GetReflectedPowerTimerTabControl()
        {
            // The single timer control is returned directly as the tab content, with no layout
            // wrapper around it.
            ReflectedPowerTimerControl Result = new ReflectedPowerTimerControl(this);
            return Result;
        }

        /// <summary>
        /// Creates the Control Loop Gain configuration tab control.
        /// </summary>
        /// <returns>Tab Control for the Control Loop Gain Configuration.</returns>
        protected override Control GetControlLoopGainTabControl()
        {
            ControlLoopGainControl Result = new ControlLoopGainControl(this);
            return Result;
        }

        /// <summary>
        /// Creates the Setpoint Change Mask Time configuration tab control.
        /// </summary>
        /// <returns>Tab Control for the Setpoint Change Mask Time Configuration.</returns>
        protected override Control GetGeneralTabControl()
        {
            // The General tab holds only the setpoint change mask time control, returned without a
            // layout wrapper.
            SetpointChangeMaskTimeControl Result = new SetpointChangeMaskTimeControl(this);
            return Result;
        }


        #endregion

        #region IAccessory

        #region IAccessory/ITechnical

        // Builds every tab's content eagerly, calling each Get...TechnicalControl method while the
        // form is created. The tabs are added in a fixed sequence. The third AddTab argument is
        // true for Control Loop, DMA, Masked Faults, Performance Monitor, LED Panel and DC
        // Section, and false for the rest. Its effect is decided by TechnicalForm.AddTab.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm Result = new TechnicalForm();

            Result.AddTab("PIN", GetPINTechnicalControl(), false);
            Result.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            Result.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            Result.AddTab("Measurement", GetMeasurementTechnicalControl(), false);

            // The User Card tab is added only when Features.UserCard is set. The same flag adds
            // the "User" entry (code 4) in SetupControlModes.
            if (Features.UserCard)
                Result.AddTab("User Card", GetUserCardTechnicalControl(), false);

            Result.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            Result.AddTab("DMA", GetDMATechnicalControl(), true);
            Result.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            Result.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            Result.AddTab("Fan", GetFanTechnicalControl(), false);

            // The LED Panel tab depends only on Features.LED. When the flag is clear,
            // GetLEDPanelTechnicalControl is not called.
            if (Features.LED)
                Result.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);

            Result.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            // The CEX tab is added last and only when Features.CEX is set, so its calibration
            // controls are never built otherwise.
            if (Features.CEX)
                Result.AddTab("CEX", GetCEXTechnicalControl(), false);

            return Result;
        }

        // Nests a second tab control inside the PIN tab, with the primary PIN page first and the
        // extended PIN page second. Both pages are built from this device.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl PINTabControl = new TechnicalSubTabControl();

            PINControl PINTabPage1 = new PINControl(this);
            PINTabControl.AddTab("Primary PIN", PINTabPage1, false);

            ExtendedPINControl PINTabPage2 = new ExtendedPINControl(this);
            PINTabControl.AddTab("Extended PIN", PINTabPage2, false);

            return PINTabControl;
        }

        // Declared virtual rather than override, so a class derived from this device can supply a
        // different performance monitor control. This class uses the extended statistics variant.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl Result = new PerformanceMonitorExtendedStatisticsControl(this);
            return Result;
        }

        // Stacks the fan page top-down and centered. The operation control goes first, followed by
        // one group that holds the speed and smoke detector controls together.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();
            Result.FlowDirection = FlowDirection.TopDown;
            Result.Alignment = PanelAlignment.Center;

            FanOperation4Control FanOperationControl = new FanOperation4Control(this);
            FanOperationControl.Anchor = AnchorStyles.None;

            //
            // Combine Speed and Smoke in a group
            //
            AutoRefreshGroupBase Group = new AutoRefreshGroupBase();
            Group.Anchor = AnchorStyles.None;

            // The speed control is added to the group before the smoke detector control, and that
            // order is kept inside the group.
            FanSpeed4Control FanSpeedControl = new FanSpeed4Control(this);
            Group.AddControl(FanSpeedControl);

            FanSmokeDetector2Control FanSmokeDetectorControl = new FanSmokeDetector2Control(this);
            Group.AddControl(FanSmokeDetectorControl);

            // Both entries use WidthAdjust.None, so each keeps its own width instead of being
            // stretched to the page.
            Result.AddControl(FanOperationControl, WidthAdjust.None);
            Result.AddControl(Group, WidthAdjust.None);

            return Result;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            // The LED panel control is returned as the whole tab, with no layout around it.
            LEDPanelControl Result = new LEDPanelControl(this);
            return Result;
        }

        // Builds the DC section page as two calibration controls, voltage offset then current
        // offset, in a centered layout. No FlowDirection is set here, so the layout's default
        // direction applies.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();
            Result.Alignment = PanelAlignment.Center;

            DCVoltageOffsetCalibrationControl DCVoltageOffsetCalibrationControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl DCCurrentOffsetCalibrationControl = new DCCurrentOffsetCalibrationControl(this);

            Result.AddControl(DCVoltageOffsetCalibrationControl, WidthAdjust.None);
            Result.AddControl(DCCurrentOffsetCalibrationControl, WidthAdjust.None);

            return Result;
        }

        // The three CEX calibration controls are added in order: phase offset, output amplitude
        // scale factor, then output phase calibration value. All use their natural width.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();
            Result.Alignment = PanelAlignment.Center;

            PhaseOffsetCalibrationControl CEXPhaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            Result.AddControl(CEXPhaseOffsetCalibration, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl CEXOutputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            Result.AddControl(CEXOutputAmplitudeScaleFactor, WidthAdjust.None);

            OutputPhaseCalibrationValueControl CEXOutputPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            Result.AddControl(CEXOutputPhaseCalibrationValue, WidthAdjust.None);

            return Result;
        }

        // The loop operation control acts as the container and takes two DAC sliders through
        // AddControl. It is also what this method returns.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationRFBiasDriveControl LoopOperationRFBiasDrive = new LoopOperationRFBiasDriveControl(this);

            // The first slider uses DAC device index 0 and channel 1. It is the only slider given
            // an InvertLabel, so the second slider keeps whatever default that property has.
            DACSliderBaseControl DACSlider1 = new DACSliderBaseControl(this);
            DACSlider1.DACDevice = 0;
            DACSlider1.Channel = 1;
            DACSlider1.InvertLabel = "Inverter 1";
            DACSlider1.DACName = "RF Bias DAC";
            LoopOperationRFBiasDrive.AddControl(DACSlider1);

            // The second slider uses DAC device index 1 and channel 0. Each slider's device and
            // channel are set on its own instance, so the two sliders don't share settings.
            DACSliderBaseControl DACSlider2 = new DACSliderBaseControl(this);
            DACSlider2.DACDevice = 1;
            DACSlider2.Channel = 0;
            DACSlider2.DACName = "DC Rail DAC";
            LoopOperationRFBiasDrive.AddControl(DACSlider2);

            return LoopOperationRFBiasDrive;
        }

        // Builds the SPI bus ADC page. The motherboard and RFC board ADC readouts come first, then
        // AddFlowBreakDummy, then the two DC section ADC readouts.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase Result = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl MotherboardOnboardADC = new HFMotherboardOnboardADCControl(this);
            Result.AddControl(MotherboardOnboardADC, WidthAdjust.None);

            RFCBoardADCControl RFCBoardADC = new RFCBoardADCControl(this);
            Result.AddControl(RFCBoardADC, WidthAdjust.None);

            // The flow break sits between the board ADC pair and the DC section pair, so the DC
            // section controls start after it in the flow.
            Result.AddFlowBreakDummy();

            // With Features.TwoInverters set, the dual-inverter variants of both DC section ADC
            // controls are used. Otherwise the single variants are used. Either way, ADC1 is added
            // before ADC2.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl DCSectionADC1 = new DCSectionADC1DualInverterControl(this);
                Result.AddControl(DCSectionADC1, WidthAdjust.None);

                DCSectionADC2DualInverterControl DCSectionADC2 = new DCSectionADC2DualInverterControl(this);
                Result.AddControl(DCSectionADC2, WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control DCSectionADC1 = new DCSectionADC1Control(this);
                Result.AddControl(DCSectionADC1, WidthAdjust.None);

                DCSectionADC2Control DCSectionADC2 = new DCSectionADC2Control(this);
                Result.AddControl(DCSectionADC2, WidthAdjust.None);
            }

            return Result;
        }

        // The measurement page shows live measurement data first and the correction factors
        // second, centered.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();
            Result.Alignment = PanelAlignment.Center;

            MeasurementDataControl MeasurementData = new MeasurementDataControl(this);
            Result.AddControl(MeasurementData, WidthAdjust.None);

            MeasurementCorrectionFactorsControl MeasurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            Result.AddControl(MeasurementCorrectionFactors, WidthAdjust.None);

            return Result;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            // The masked faults tab is a single control returned without a wrapper.
            MaskedFaultsNVSetStateControl Result = new MaskedFaultsNVSetStateControl(this);
            return Result;
        }

        // The DMA page places the 32-bit register editor before the Zynq PS register section.
        // Unlike most other pages here, it sets no alignment or flow direction.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();

            RegisterEditor32BitControl RegisterEditor32Bit = new RegisterEditor32BitControl(this);
            Result.AddControl(RegisterEditor32Bit, WidthAdjust.None);

            ZynqPSRegisterSectionControl ZynqPSRegisterSection = new ZynqPSRegisterSectionControl(this);
            Result.AddControl(ZynqPSRegisterSection, WidthAdjust.None);

            return Result;
        }

        // The thermistor page is centered and top-down. A group of temperature and airflow
        // readouts comes first, followed by the resistance correction and delta temperature
        // correction controls.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout Result = new TechnicalPageFlowLayout();
            Result.Alignment = PanelAlignment.Center;
            Result.FlowDirection = FlowDirection.TopDown;

            AutoRefreshGroupBase GroupControl = new AutoRefreshGroupBase();

            // TwoInverters selects the dual-inverter variants of both the temperature and CFM
            // controls; otherwise the single variants are used. The group's contents therefore
            // always match in inverter count.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl ThermistorDCRFColdplateHeatedAmbient = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                GroupControl.AddControl(ThermistorDCRFColdplateHeatedAmbient);

                AirFlowCFMDualInverterControl ThermistorCFM = new AirFlowCFMDualInverterControl(this);
                GroupControl.AddControl(ThermistorCFM);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl ThermistorDCRFColdplateHeatedAmbient = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                GroupControl.AddControl(ThermistorDCRFColdplateHeatedAmbient);

                AirFlowCFMControl ThermistorCFM = new AirFlowCFMControl(this);
                GroupControl.AddControl(ThermistorCFM);
            }

            ThermistorResistanceCorrectionControl ThermistorResistanceCorrection = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl ThermistorDeltaTemperatureCorrection = new ThermistorDeltaTemperatureCorrectionControl(this);

            // The group is added before the two correction controls, even though those were
            // created first. Add order, not creation order, sets their place in the layout.
            Result.AddControl(GroupControl, WidthAdjust.None);
            Result.AddControl(ThermistorResistanceCorrection, WidthAdjust.None);
            Result.AddControl(ThermistorDeltaTemperatureCorrection, WidthAdjust.None);

            return Result;
        }

        // Builds the user card page, which GetTechnicalForm calls only when Features.UserCard is
        // set. The input and output latch readouts are added side by side at half width through
        // AddLatchedControl. Setpoint and DC bias inputs go in at full width through
        // AddInputControl, and the DAC outputs go in at full width through AddOutputControl.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl Result = new UserCardBaseControl(this);

            InputLatchDataControl InputLatchData = new InputLatchDataControl(this);
            Result.AddLatchedControl(InputLatchData, WidthAdjust.HalfWidth);

            OutputLatchDataControl OutputLatchData = new OutputLatchDataControl(this);
            Result.AddLatchedControl(OutputLatchData, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl UserCardSetpointInput = new UserCardSetpointInputControl(this);
            Result.AddInputControl(UserCardSetpointInput, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl UserCardDCBiasInput = new UserCardDCBiasInputControl(this);
            Result.AddInputControl(UserCardDCBiasInput, WidthAdjust.FullWidth);

            // Forward and reflected power DAC outputs are always added, in that order, before the
            // optional delivered power DAC.
            ForwardPowerDACControl ForwardPowerDAC = new ForwardPowerDACControl(this);
            Result.AddOutputControl(ForwardPowerDAC, WidthAdjust.FullWidth);

            ReflectedPowerDACControl ReflectedPowerDAC = new ReflectedPowerDACControl(this);
            Result.AddOutputControl(ReflectedPowerDAC, WidthAdjust.FullWidth);

            // The delivered power DAC output is added only when the character at zero-based index
            // 8 of PIN, the ninth character, equals '8'. This check runs each time the user card
            // page is built.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl DeliveredPowerDAC = new DeliveredPowerDACControl(this);
                Result.AddOutputControl(DeliveredPowerDAC, WidthAdjust.FullWidth);
            }

            return Result;
        }

        #endregion

        #region IAccessory/IAccessory

        protected override ElvoZo GetResetStatisticsForm()
        {
            ResetStatisticsForm Result = new ResetStatisticsForm(this);
            return Result;
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to use little-endian byte order, in addition to receiving
            // this device.
            EEPROMForm Result = new EEPROMForm(this, Endian.Little);
            return Result;
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            ConfigFileEditorForm Result = new ConfigFileEditorForm(this, 0xFC200000u, 0x40000u);
            return Result;
        }

        protected override ElvoZo GetLoggingForm()
        {
            LoggingForm Result = new LoggingForm(this);
            return Result;
        }

        protected override ElvoZo GetSmithChartForm()
        {
            SmithChartForm Result = new SmithChartForm(this, 50.0, 0.0);
            return Result;
        }

        protected override ElvoZo GetMonitorForm()
        {
            MonitorForm Result = new MonitorForm(this);
            return Result;
        }

        // The data logging form is built from the device, and then its internal and communication
        // logging controls are attached through separate setters. Both controls are created from
        // this same device instance.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm Result = new DataLoggingForm(this);

            InternalDataLoggingControl InternalDataLogging = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl CommunicationDataLogging = new CommunicationDataLoggingControl(this);

            Result.SetInternalLogControl(InternalDataLogging);
            Result.SetCommunicationLogControl(CommunicationDataLogging);

            return Result;
        }

        protected override ElvoZo GetSweepLogForm()
        {
            SweepLogForm Result = new SweepLogForm(this);
            return Result;
        }

        /// <summary>
        /// Gets Auto Run Form for Universal Products
        /// </summary>
        /// <returns>ElvoZo</returns>
        protected override ElvoZo GetAutoRunForm()
        {
            // Returns a new form on every call; nothing is cached here.
            return new AutoRunForm(this);
        }

        // The statistics form gets no device reference directly. It receives two controls built
        // from this device: the statistics display and the pulse-mask acquisition percent-mode
        // settings.
        protected override ElvoZo GetStatisticsForm()
        {
            StatisticsDisplayControl StatisticsDisplay = new StatisticsDisplayControl(this);
            StatisticsSamplePulseMaskAcquisitionPercentModeControl StatisticsSamplePulseMaskAcquisitionPercentMode = new StatisticsSamplePulseMaskAcquisitionPercentModeControl(this);
            StatisticsForm Result = new StatisticsForm(StatisticsDisplay, StatisticsSamplePulseMaskAcquisitionPercentMode);
            return Result;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            // Easy button support is provided through the config-file variant of the easy button
            // form.
            EasyButtonConfigFileForm Result = new EasyButtonConfigFileForm(this);
            return Result;
        }


        #endregion

        #endregion

        // Fills the device's lookup tables in a fixed order: control modes, latch entries,
        // ignition modes, then thermistors.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupLatchEntries();
            SetupIgnitionModes();
            SetupThermistors();
        }

        // Rebuilds ControlModes from scratch. "Host" (2) is always present, and 4, 16 and 32 are
        // added only when their feature flags are set. For example, with UserCard and EtherCAT on
        // and DeviceNet off, the table ends as 2 Host, 4 User, 32 EtherCAT.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call rebuilds the table rather than adding entries
            // on top of the earlier ones.
            ControlModes.Clear();

            ControlModes.Add(2, "Host");

            if (Features.UserCard)
                ControlModes.Add(4, "User");
            
            if (Features.DeviceNet)
                ControlModes.Add(16, "DeviceNet");
            
            if (Features.EtherCAT)
                ControlModes.Add(32, "EtherCAT");
        }

        // Rebuilds IgnitionModes with codes 0 Fixed, 1 Variable and 2 Scan, plus 3 Fast when
        // Features.FastIgnition is set. Without that flag the table holds exactly three entries.
        protected virtual void SetupIgnitionModes()
        {
            // Clearing first means a repeated call rebuilds the table rather than adding entries
            // on top of the earlier ones.
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");

            if (Features.FastIgnition)
                IgnitionModes.Add(3, "Fast");
        }
    }
}
