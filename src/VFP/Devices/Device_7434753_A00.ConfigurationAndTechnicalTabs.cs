/*
 * Builds this device's configuration window, technical window and two indicator states.
 * GetConfigurationForm and GetTechnicalForm each create a tabbed form and fill it in a fixed order
 * by calling the per-tab factory methods below. Some tabs are added only when the matching
 * Features flag is set. Each factory builds fresh controls and passes this device to them; the
 * device implements the interfaces listed in the class declaration. Flow-layout pages stack
 * half-width or natural-width controls, and the indicator methods read bits from the ProcessStatus
 * snapshot.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Common;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms;
using VFP.Forms.SmithChart;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;

namespace VFP.Devices {
    internal partial class Device_7434753_A00:AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IFastIgnitionTuning, IFastIgnition, IReflectedPowerTimer, IControlLoopGain, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor, IDCSectionFPGA, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IAutoStabilityExtended, IAutoStability, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams, ISweepLog, ITuningLog, IEasyButton {
        // Returns true only when bit 4 of ProcessStatus byte 1 is set, bit 5 of byte 0 is set and
        // bit 0 of byte 0 is clear. For example, psd[0] = 0x20 and psd[1] = 0x10 give true, while
        // psd[0] = 0x21 gives false because bit 0 is set. The snapshot entry must hold at least
        // two bytes, or the indexing fails.
        protected virtual bool GetTuningIndicatorOn() {
            var psd = Snapshot[SnapshotVars.ProcessStatus];

            // Shifting right by 4 and masking with 0x01 isolates bit 4: 0x10 gives 1, and 0xEF
            // gives 0.
            var figureofmerit = ((psd[1] >> 4) & 0x01) == 1;
            // No shift is needed here, because the mask alone tests bit 0 of byte 0.
            var SYS_INTERLOCK = ((psd[0] >> 0) & 0x01) == 1;
            // Bit 5 of byte 0: 0x20 gives 1, and 0xDF gives 0.
            var SYS_READY_TO_RF_ON = ((psd[0] >> 5) & 0x01) == 1;

            return figureofmerit && SYS_READY_TO_RF_ON && !SYS_INTERLOCK;
        }

        // Reports the HALO feature flag directly, without reading the snapshot. It is virtual, so
        // a derived device can base it on live status instead.
        protected virtual bool GetHALOEnabledIndicatorOn() {
            return Features.HALO;
        }

        // A new form bound to this device is created on every call; no instance is cached here.
        protected override ElvoZo GetAEBusLogForm() {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm() {
            return new AEBusCmdForm(this);
        }

        // The order of the AddTab calls is the tab order. The third argument is true for most tabs
        // and false for Arc Management, Pulsing, Frequency and PIN. The Arc Management, CEX,
        // Pulsing and IMD factories are not called at all when their feature flag is off, so their
        // controls are never constructed.
        protected override ConfigurationForm GetConfigurationForm() {
            var form = new ConfigurationForm();
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
            if(Features.ArcManagement) {
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if(Features.CEX) {
                form.AddTab("CEX", GetCexTabControl(), true);
            }
            if(Features.Pulsing) {
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // The Frequency tab is always added, but GetFrequencyTabControl chooses its sub-tabs
            // from the Tuning and FastIgnition flags.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            form.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            if(Features.IMD) {
                form.AddTab("IMD", GetIMDTabControl(), true);
            }
            // PIN appears here through GetPINTabControl, a read-only control. The technical form
            // uses GetPINTechnicalControl instead.
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);
            return form;
        }

        protected override Control GetWatchDogTabControl() {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl() {
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetAutoStabilityTabControl() {
            return new AutoStabilityExtendedControl(this);
        }

        protected override Control GetNetworkTabControl() {
            return new NetworkControl(this);
        }

        // Basic is always present. Advanced needs Tuning, and Fast Ignition needs both Tuning and
        // FastIgnition. With FastIgnition set but Tuning clear, only the Basic sub-tab appears.
        protected override Control GetFrequencyTabControl() {
            var tabs = new ConfigurationSubTabControl();
            tabs.AddTab("Basic", GetBasicFrequencySubTab(), false);
            if(Features.Tuning) {
                tabs.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                if(Features.FastIgnition) {
                    // This control is built inline rather than through a factory method, so a
                    // derived device cannot replace it separately.
                    tabs.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), false);
                }
            }
            return tabs;
        }

        // The page flows left to right. The frequency/ramp-time control comes first, followed by a
        // flow-break dummy, and the tuning controls are added after it. When Tuning is off, the
        // page holds only the frequency control and the dummy.
        protected override Control GetBasicFrequencySubTab() {
            var flow = new ConfigurationPageFlowLayout();
            flow.FlowDirection = FlowDirection.LeftToRight;
            var frequencyBasicControl = new FrequencyBasicAndRampTimeControl(this);
            flow.AddControl(frequencyBasicControl, WidthAdjust.HalfWidth);
            // Added whatever the Tuning flag is, so it sits between the frequency control and any
            // tuning controls that follow.
            flow.AddFlowBreakDummy();
            if(Features.Tuning) {
                var tuningParameters = new TuningParametersControl(this);
                flow.AddControl(tuningParameters, WidthAdjust.HalfWidth);
                var gammaThresholdControl = new GammaThresholdControl(this);
                flow.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
            }

            return flow;
        }

        // Seven half-width controls are stacked top-down. Their display order follows the order of
        // the AddControl calls, from ignition mode through frequency skip.
        protected override Control GetAdvancedFrequencySubTab() {
            var flow = new ConfigurationPageFlowLayout{
                FlowDirection = FlowDirection.TopDown
            };
            var ignitionMode = new IgnitionModeControl(this);
            flow.AddControl(ignitionMode, WidthAdjust.HalfWidth);
            var frequencyStepControl = new FrequencyStepControl(this);
            flow.AddControl(frequencyStepControl, WidthAdjust.HalfWidth);
            var frequencyStepGainControl = new FrequencyStepGainControl(this);
            flow.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
            var frequencyTuningMode = new FrequencyTuningModeControl(this);
            flow.AddControl(frequencyTuningMode, WidthAdjust.HalfWidth);
            var frequencyTuningMaskTimeControl = new FrequencyTuningMaskTimeControl(this);
            flow.AddControl(frequencyTuningMaskTimeControl, WidthAdjust.HalfWidth);
            var sweepParameters = new SweepParametersControl(this);
            flow.AddControl(sweepParameters, WidthAdjust.HalfWidth);
            var frequencySkipControl = new FrequencySkipControl(this);
            flow.AddControl(frequencySkipControl, WidthAdjust.HalfWidth);

            return flow;
        }

        // Two sub-tabs, configuration then status. This method is reached only when
        // Features.Pulsing is set.
        protected override Control GetPulsingTabControl() {
            var tabs = new ConfigurationSubTabControl();
            tabs.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            tabs.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            return tabs;
        }

        // Mode, parameters and sync delay form the first group, and the flow-break dummy separates
        // them from the slave and output controls.
        protected override Control GetPulsingConfigurationSubTabControl() {
            var flow = new ConfigurationPageFlowLayout{
                FlowDirection = FlowDirection.TopDown
            };
            var pulsingModeControl = new PulsingModeControl(this);
            flow.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);
            var pulsingParametersControl = new PulsingParametersControl(this);
            flow.AddControl(pulsingParametersControl, WidthAdjust.HalfWidth);
            var syncDelaySinglePulsingControl = new SyncDelaySinglePulsingControl(this);
            flow.AddControl(syncDelaySinglePulsingControl, WidthAdjust.HalfWidth);
            flow.AddFlowBreakDummy();
            var slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            flow.AddControl(slaveSinglePulsingControl, WidthAdjust.HalfWidth);
            var pulsingOutputControl = new PulsingOutputControl(this);
            flow.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            return flow;
        }

        // Unlike the configuration pages, this page uses ConfigurationAutoRefreshFlowLayoutBase.
        // Its direction is set through the Flow property rather than FlowDirection.
        protected override Control GetPulsingStatusSubTabControl() {
            var flow = new ConfigurationAutoRefreshFlowLayoutBase{
                Flow = FlowDirection.TopDown
            };
            var pulseWarningErrorThresholdControl = new PulseWarningErrorThresholdControl(this);
            flow.AddControl(pulseWarningErrorThresholdControl, WidthAdjust.HalfWidth);
            var measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            flow.AddControl(measuredPulsingParametersControl, WidthAdjust.HalfWidth);
            // The flow-break dummy splits the threshold and measured-parameter controls from the
            // fault-status and capabilities controls.
            flow.AddFlowBreakDummy();
            var pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            flow.AddControl(pulseWarningFaultStatusControl, WidthAdjust.HalfWidth);
            var pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            flow.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return flow;
        }

        protected override Control GetPINTabControl() {
            return new PINReadOnlyControl(this);
        }

        protected override Control GetIMDTabControl() {
            return new IMDControl(this);
        }

        // RampingMemoryModeControl is constructed before SetPointRampingControl but added after
        // it. Display order follows the AddControl calls, not the order of construction.
        protected virtual Control GetSetpointRampingTabControl() {
            var flow = new ConfigurationPageFlowLayout{
                Alignment = PanelAlignment.Center
            };
            var ramping = new RampingMemoryModeControl(this);
            // FlowDirection is assigned after the initializer but before any control is added.
            flow.FlowDirection = FlowDirection.TopDown;
            var setpointRamping = new SetPointRampingControl(this);
            flow.AddControl(setpointRamping, WidthAdjust.HalfWidth);
            flow.AddControl(ramping, WidthAdjust.HalfWidth);
            return flow;
        }

        protected override Control GetSerialPortTabControl() {
            return new SerialPortControl(this);
        }

        // Each call also builds a new edit-recipe form through GetEditRecipeForm and hands it to
        // RecipeControl with this device. It is virtual, so a derived device can supply a
        // different recipe page.
        protected virtual Control GetRecipeTabControl() {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override Control GetCexTabControl() {
            return new CexControl(this);
        }

        // Both controls use WidthAdjust.None instead of the half-width used on most configuration
        // pages, and they are stacked top-down.
        protected override Control GetUserCardTabControl() {
            var flow = new ConfigurationPageFlowLayout{
                FlowDirection = FlowDirection.TopDown
            };
            var userReadbackFilterConfigControl
                = new UserReadbackFilterConfigControl(this);
            flow.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);
            var userCardLowScaleControl = new UserCardLowScaleControl(this);
            flow.AddControl(userCardLowScaleControl, WidthAdjust.None);
            return flow;
        }

        protected override Control GetRTCTabControl() {
            return new RTCControl(this);
        }

        // Overrides the base recipe-editing form with the final-output variant, and
        // GetRecipeTabControl passes it to RecipeControl.
        protected override ElvoZo GetEditRecipeForm() {
            return new EditRecipeFinalOutputForm(this);
        }

        // The configuration and status controls sit side by side, each half width, with the page
        // centered. This page is built only when Features.ArcManagement is set.
        protected override Control GetArcManagementTabControl() {
            var flow = new ConfigurationPageFlowLayout{
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };
            // The reflected-power-threshold variant of the arc configuration control is used here.
            var arcConfiguration = new ArcConfigurationReflectedPowerThresholdControl(this);
            flow.AddControl(arcConfiguration, WidthAdjust.HalfWidth);
            var arcStatus = new ArcStatusControl(this);
            flow.AddControl(arcStatus, WidthAdjust.HalfWidth);
            return flow;
        }

        protected override Control GetReflectedPowerTimerTabControl() {
            return new ReflectedPowerTimerControl(this);
        }

        protected override Control GetControlLoopGainTabControl() {
            return new ControlLoopGainControl(this);
        }

        // Tab order follows the AddTab calls. LED Panel depends on Features.LED and CEX on
        // Features.CEX, and both factories are skipped when their flag is clear. The third
        // argument is true for Control Loop, DMA, Masked Faults, Performance Monitor, LED Panel
        // and DC Section.
        protected override ElvoZo GetTechnicalForm() {
            var form = new TechnicalForm();
            form.AddTab("PIN", GetPINTechnicalControl(), false);
            form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            form.AddTab("DMA", GetDMATechnicalControl(), true);
            form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            form.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            form.AddTab("Fan", GetFanTechnicalControl(), false);
            if(Features.LED) {
                form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            form.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if(Features.CEX) {
                form.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            return form;
        }

        protected override Control GetPINTechnicalControl() {
            return new PINControl(this);
        }

        // Virtual, and it returns the extended statistics control, so a derived device can swap in
        // a different statistics page.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl() {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        // Fan operation is added to the page directly. Fan speed and the smoke detector are first
        // grouped inside an AutoRefreshGroupBase box, and that box is added as one control after
        // the operation control.
        protected override Control GetFanTechnicalControl() {
            var flow = new TechnicalPageFlowLayout{
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };
            var fanOperation = new FanOperation4Control(this);
            // Anchor is set to None on both the operation control and the box.
            fanOperation.Anchor = AnchorStyles.None;
            var box = new AutoRefreshGroupBase();
            box.Anchor = AnchorStyles.None;
            var fanSpeed = new FanSpeed4Control(this);
            box.AddControl(fanSpeed);
            var fanSmokeDetector = new FanSmokeDetector2Control(this);
            box.AddControl(fanSmokeDetector);

            flow.AddControl(fanOperation, WidthAdjust.None);
            flow.AddControl(box, WidthAdjust.None);

            return flow;
        }

        protected override Control GetLEDPanelTechnicalControl() {
            return new LEDPanelControl(this);
        }

        // Voltage offset calibration is added before current offset calibration. No FlowDirection
        // is set, so the layout's own default applies.
        protected override Control GetDCSectionTechnicalControl() {
            var flow = new TechnicalPageFlowLayout{
                Alignment = PanelAlignment.Center
            };
            var dcVoltageOffsetCalibration = new DCVoltageOffsetCalibrationControl(this);
            var dcCurrentOffsetCalibration = new DCCurrentOffsetCalibrationControl(this);

            flow.AddControl(dcVoltageOffsetCalibration, WidthAdjust.None);
            flow.AddControl(dcCurrentOffsetCalibration, WidthAdjust.None);

            return flow;
        }

        // Three calibration controls are added in order: phase offset, amplitude scale factor and
        // phase calibration value. This page is reached only through GetTechnicalForm when
        // Features.CEX is set.
        protected override Control GetCEXTechnicalControl() {
            var flow = new TechnicalPageFlowLayout{
                Alignment = PanelAlignment.Center
            };
            var phaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            flow.AddControl(phaseOffsetCalibration, WidthAdjust.None);
            var outputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            flow.AddControl(outputAmplitudeScaleFactor, WidthAdjust.None);
            var outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            flow.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);
            return flow;
        }
    }
}
