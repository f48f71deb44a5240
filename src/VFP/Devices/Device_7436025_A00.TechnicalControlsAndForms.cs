/*
 * Builds the Windows Forms user interface for one device model. It creates configuration tab pages
 * for arc management, the reflected power timer, control loop gain and general settings, plus a
 * technical form with many diagnostic tabs and a set of standalone forms. Each control or form
 * receives this device instance, which implements the capability interfaces listed on the class,
 * so the UI reads and writes the device through it. Several builders check Features flags or one
 * PIN character to decide which controls appear. SetupConfigurationVariables fills the control
 * mode and ignition mode tables, clearing each table before adding entries.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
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
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    internal partial class Device_7436025_A00 : AEDevice,
        IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep,
        IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode,
        IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IPulsingRamp,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer,
        IControlLoopGain, ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        INetwork, IWatchdog, IPINReadOnly, IExtendedPINReadOnly, IAutoRun,
        IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
        IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, IConfigFile,
        IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams,
        ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, IEasyButtonConfigFile, IEasyButton
    {
        // Builds the arc management tab as one centred left-to-right flow page. It holds two
        // controls: the arc configuration with reflected power threshold, and the arc status.
        protected override Control GetArcManagementTabControl()
        {
            //Arc config and status
            ConfigurationPageFlowLayout tabArcControl = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };

            // Both arc controls use HalfWidth, so the configuration and the status controls share
            // the page width between them.
            ArcConfigurationReflectedPowerThresholdControl cntArc = new ArcConfigurationReflectedPowerThresholdControl(this);
            tabArcControl.AddControl(cntArc, WidthAdjust.HalfWidth);

            ArcStatusControl cntArcStat = new ArcStatusControl(this);
            tabArcControl.AddControl(cntArcStat, WidthAdjust.HalfWidth);

            return tabArcControl;
        }

        // Returns the reflected power timer control by itself, with no layout container, because
        // it is the only control on this tab.
        protected override Control GetReflectedPowerTimerTabControl()
        {
            ReflectedPowerTimerControl cntReflPwrTimer = new ReflectedPowerTimerControl(this);
            return cntReflPwrTimer;
        }

        // Returns the control loop gain control by itself; the tab holds only this one control.
        protected override Control GetControlLoopGainTabControl()
        {
            ControlLoopGainControl cntLoopGain = new ControlLoopGainControl(this);
            return cntLoopGain;
        }

        // The general tab for this device holds only the setpoint change mask time control, which
        // is returned without a wrapping layout.
        protected override Control GetGeneralTabControl()
        {
            SetpointChangeMaskTimeControl cntSpChgMask = new SetpointChangeMaskTimeControl(this);
            return cntSpChgMask;
        }

        // Assembles the technical form by calling each Get...TechnicalControl builder in this file
        // and adding its result as a named tab. Each builder is called only when its tab is added,
        // so a tab that a Features flag leaves out never has its controls created.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm frmTechnical = new TechnicalForm();

            // Tabs are added in the order written here. The optional User Card, LED Panel and CEX
            // tabs fall into their fixed places only when their flags are set.
            frmTechnical.AddTab("PIN", GetPINTechnicalControl());
            frmTechnical.AddTab("Control Loop", GetControlLoopTechnicalControl());
            frmTechnical.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
            frmTechnical.AddTab("Measurement", GetMeasurementTechnicalControl());
            // The User Card tab, and so the controls built in GetUserCardTechnicalControl, exists
            // only when Features.UserCard is true.
            if (Features.UserCard)
            {
                frmTechnical.AddTab("User Card", GetUserCardTechnicalControl());
            }
            frmTechnical.AddTab("Thermistor", GetThermistorTechnicalControl());
            frmTechnical.AddTab("DMA", GetDMATechnicalControl());
            frmTechnical.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl());
            frmTechnical.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl());
            frmTechnical.AddTab("Fan", GetFanTechnicalControl());
            // The LED Panel tab is added only when Features.LED is set.
            if (Features.LED)
            {
                frmTechnical.AddTab("LED Panel", GetLEDPanelTechnicalControl());
            }
            frmTechnical.AddTab("DC Section", GetDCSectionTechnicalControl());
            // The CEX calibration tab is added only when Features.CEX is set. Without it, the
            // phase offset, amplitude scale factor and phase calibration controls are never
            // created.
            if (Features.CEX)
            {
                frmTechnical.AddTab("CEX", GetCEXTechnicalControl());
            }

            return frmTechnical;
        }

        // Puts the primary and extended PIN controls on two separate sub-tabs, not side by side on
        // one page.
        protected override Control GetPINTechnicalControl()
        {
            TechnicalSubTabControl tabSub = new TechnicalSubTabControl();

            PINControl cntPIN = new PINControl(this);
            tabSub.AddTab("Primary PIN", cntPIN);

            ExtendedPINControl cntExtPIN = new ExtendedPINControl(this);
            tabSub.AddTab("Extended PIN", cntExtPIN);

            return tabSub;
        }

        // This builder is declared virtual rather than override, so a derived device class can
        // supply a different performance monitor control. The technical form calls it through the
        // override chain.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl extStats = new PerformanceMonitorExtendedStatisticsControl(this);
            return extStats;
        }

        // Lays the fan tab out top-down and centred. The operation control sits on its own, and
        // the speed and smoke detector controls share one auto-refresh group below it.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout tabFanControl = new TechnicalPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };

            // Anchor is set to None so the control stays centred in the flow page rather than
            // stretching to an edge.
            FanOperation4Control cntFanOperation = new FanOperation4Control(this);
            cntFanOperation.Anchor = AnchorStyles.None;
            tabFanControl.AddControl(cntFanOperation, WidthAdjust.None);

            // The speed and smoke detector readouts are placed in one AutoRefreshGroupBase so they
            // are grouped together under a single auto-refresh container. The operation control is
            // kept outside that group.
            AutoRefreshGroupBase autoRefreshGroup = new AutoRefreshGroupBase();
            autoRefreshGroup.Anchor = AnchorStyles.None;

            FanSpeed4Control cntFanSpeed = new FanSpeed4Control(this);
            autoRefreshGroup.AddControl(cntFanSpeed);

            FanSmokeDetector2Control cntSmokeDetector = new FanSmokeDetector2Control(this);
            autoRefreshGroup.AddControl(cntSmokeDetector);

            // The group is added after both readouts have been placed in it, and it uses the same
            // None anchor as the operation control.
            tabFanControl.AddControl(autoRefreshGroup, WidthAdjust.None);

            return tabFanControl;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControl cntLEDPanelControl = new LEDPanelControl(this);
            return cntLEDPanelControl;
        }

        // Places the DC voltage offset and DC current offset calibration controls on one centred
        // page, voltage first, each at its natural width.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout tabDCSectionControl = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center
            };

            DCVoltageOffsetCalibrationControl cntDCVoltageOffsetCal = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl cntDCCurrentOffsetCal = new DCCurrentOffsetCalibrationControl(this);

            tabDCSectionControl.AddControl(cntDCVoltageOffsetCal, WidthAdjust.None);
            tabDCSectionControl.AddControl(cntDCCurrentOffsetCal, WidthAdjust.None);

            return tabDCSectionControl;
        }

        // Builds the CEX tab from three calibration controls: phase offset, output amplitude scale
        // factor and output phase calibration value. They are added in that order to a centred
        // flow page.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout tabCEXControl = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center
            };

            PhaseOffsetCalibrationControl cntPhaseOffsetCal = new PhaseOffsetCalibrationControl(this);
            tabCEXControl.AddControl(cntPhaseOffsetCal, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl cntAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            tabCEXControl.AddControl(cntAmplitudeScaleFactor, WidthAdjust.None);

            OutputPhaseCalibrationValueControl cntPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            tabCEXControl.AddControl(cntPhaseCalibrationValue, WidthAdjust.None);

            return tabCEXControl;
        }

        // Returns the loop operation control with two DAC sliders added into it, not a separate
        // layout page.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationRFBiasDriveControl cntLoopOp = new LoopOperationRFBiasDriveControl(this);

            // The first slider is given DACDevice 0 and Channel 1 and is named "RF Bias DAC". It
            // is the only slider that sets an InvertLabel.
            DACSliderBaseControl cntRFBiasSlider = new DACSliderBaseControl(this);
            cntRFBiasSlider.DACDevice = 0;
            cntRFBiasSlider.Channel = 1;
            cntRFBiasSlider.InvertLabel = "Inverter 1";
            cntRFBiasSlider.DACName = "RF Bias DAC";
            cntLoopOp.AddControl(cntRFBiasSlider);

            // The second slider is given DACDevice 1 and Channel 0 and is named "DC Rail DAC".
            // Unlike the first slider, it sets no InvertLabel.
            DACSliderBaseControl cntRFRailSlider = new DACSliderBaseControl(this);
            cntRFRailSlider.DACDevice = 1;
            cntRFRailSlider.Channel = 0;
            cntRFRailSlider.DACName = "DC Rail DAC";
            cntLoopOp.AddControl(cntRFRailSlider);

            return cntLoopOp;
        }

        // Builds the SPI bus ADC page inside an auto-refresh flow layout. The motherboard and RFC
        // board ADC controls come first, then a flow break, then a pair of DC section ADC
        // controls.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase cntFlowControl = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl cntPrimARMADC = new HFMotherboardOnboardADCControl(this);
            cntFlowControl.AddControl(cntPrimARMADC, WidthAdjust.None);

            RFCBoardADCControl cntRFCARMADC = new RFCBoardADCControl(this);
            cntFlowControl.AddControl(cntRFCARMADC, WidthAdjust.None);

            // The dummy flow break is inserted between the two board ADC controls and the DC
            // section pair, which separates the two sets in the flow.
            cntFlowControl.AddFlowBreakDummy();

            // Features.TwoInverters selects which DC section ADC pair is shown: the dual-inverter
            // pair when true, the single variants when false. Exactly one pair is added either
            // way.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl cntADC = new DCSectionADC1DualInverterControl(this);
                cntFlowControl.AddControl(cntADC, WidthAdjust.None);

                DCSectionADC2DualInverterControl cntADC2 = new DCSectionADC2DualInverterControl(this);
                cntFlowControl.AddControl(cntADC2, WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control cntADC = new DCSectionADC1Control(this);
                cntFlowControl.AddControl(cntADC, WidthAdjust.None);

                DCSectionADC2Control cntADC2 = new DCSectionADC2Control(this);
                cntFlowControl.AddControl(cntADC2, WidthAdjust.None);
            }


            return cntFlowControl;
        }

        // Shows the measurement data control followed by the measurement correction factors
        // control on one centred page.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout cntFlowControl = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center
            };

            MeasurementDataControl cntMeasurementData = new MeasurementDataControl(this);
            cntFlowControl.AddControl(cntMeasurementData, WidthAdjust.None);

            MeasurementCorrectionFactorsControl cntCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            cntFlowControl.AddControl(cntCorrectionFactors, WidthAdjust.None);

            return cntFlowControl;
        }

        // The masked faults tab is the single non-volatile set-state control, returned without a
        // layout container.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl cntMaskedFaults = new MaskedFaultsNVSetStateControl(this);

            return cntMaskedFaults;
        }

        // The DMA tab uses a flow page with default alignment, since no Alignment is set here. It
        // holds the 32-bit register editor and the Zynq PS register section.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout cntFlowControl = new TechnicalPageFlowLayout();

            RegisterEditor32BitControl cntRegisterEditor32 = new RegisterEditor32BitControl(this);
            cntFlowControl.AddControl(cntRegisterEditor32, WidthAdjust.None);

            ZynqPSRegisterSectionControl cntZynqPSRegisterSection = new ZynqPSRegisterSectionControl(this);
            cntFlowControl.AddControl(cntZynqPSRegisterSection, WidthAdjust.None);

            return cntFlowControl;
        }

        // Builds a centred top-down thermistor page. The live readings go in an auto-refresh
        // group, and the two correction controls are placed below that group.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout cntFlowControl = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            // Only the thermistor and airflow readings go in this group. The resistance correction
            // and delta temperature correction controls are added straight to the page.
            AutoRefreshGroupBase autoRefresh = new AutoRefreshGroupBase();

            // As on the SPI bus page, Features.TwoInverters picks the dual-inverter thermistor and
            // airflow controls or the single variants. One thermistor control and one airflow
            // control are added in both branches.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl thermDCRFCH = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                autoRefresh.AddControl(thermDCRFCH);

                AirFlowCFMDualInverterControl airflow = new AirFlowCFMDualInverterControl(this);
                autoRefresh.AddControl(airflow);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl thermDCRFCH = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                autoRefresh.AddControl(thermDCRFCH);

                AirFlowCFMControl airflow = new AirFlowCFMControl(this);
                autoRefresh.AddControl(airflow);
            }

            // The correction controls are created here but added to the page only after the
            // auto-refresh group, so the group appears first in the top-down flow.
            ThermistorResistanceCorrectionControl thermADC1Adj = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl thermDeltaT = new ThermistorDeltaTemperatureCorrectionControl(this);

            cntFlowControl.AddControl(autoRefresh, WidthAdjust.None);
            cntFlowControl.AddControl(thermADC1Adj, WidthAdjust.None);
            cntFlowControl.AddControl(thermDeltaT, WidthAdjust.None);

            return cntFlowControl;
        }

        // Builds the user card page inside a UserCardBaseControl, which keeps three regions:
        // latched data, inputs and outputs. Each control goes in through the Add method for its
        // region.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl inputOutput = new UserCardBaseControl(this);

            // The input latch and output latch controls are each added at HalfWidth into the
            // latched region, input first.
            InputLatchDataControl inputLatchData = new InputLatchDataControl(this);
            inputOutput.AddLatchedControl(inputLatchData, WidthAdjust.HalfWidth);
            OutputLatchDataControl outputLatchData = new OutputLatchDataControl(this);
            inputOutput.AddLatchedControl(outputLatchData, WidthAdjust.HalfWidth);

            // The setpoint input and DC bias input controls take the full width of the input
            // region.
            UserCardSetpointInputControl setpointInput = new UserCardSetpointInputControl(this);
            inputOutput.AddInputControl(setpointInput, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl dcBiasInput = new UserCardDCBiasInputControl(this);
            inputOutput.AddInputControl(dcBiasInput, WidthAdjust.FullWidth);

            // The forward and reflected power DAC controls are always added to the output region.
            ForwardPowerDACControl frwPwrDAC = new ForwardPowerDACControl(this);
            inputOutput.AddOutputControl(frwPwrDAC, WidthAdjust.FullWidth);
            ReflectedPowerDACControl rflPwrDAC = new ReflectedPowerDACControl(this);
            inputOutput.AddOutputControl(rflPwrDAC, WidthAdjust.FullWidth);
            // The delivered power DAC control is added as a third output only when the character
            // at index 8 of PIN, the ninth character, is '8'. For any other character the output
            // region holds just the forward and reflected DAC controls.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl dlvPwrDAC = new DeliveredPowerDACControl(this);
                inputOutput.AddOutputControl(dlvPwrDAC, WidthAdjust.FullWidth);
            }

            return inputOutput;
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // The EEPROM form is built for this device with Endian.Little, and that value is passed to
        // the form as it stands.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Little);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            // Passes a fixed start value of 0xFC200000 and a size of 256 * 1024, which is 262144,
            // to the configuration file editor.
            return new ConfigFileEditorForm(this, 0xFC200000, 256 * 1024);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form is given the constants 50.0 and 0.0 along with the device.
            return new SmithChartForm(this, 50.0, 0.0);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // Creates the data logging form and its two logging controls. It attaches the internal
        // control through SetInternalLogControl and the communication control through
        // SetCommunicationLogControl before returning the form.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm frmDataLogging = new DataLoggingForm(this);
            InternalDataLoggingControl cntInternalDataLogging = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl cntCommunicationDataLogging = new CommunicationDataLoggingControl(this);
            frmDataLogging.SetInternalLogControl(cntInternalDataLogging);
            frmDataLogging.SetCommunicationLogControl(cntCommunicationDataLogging);
            return frmDataLogging;
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunForm(this);
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form receives two new controls built for this device: the statistics
            // display and the sample pulse mask acquisition control in percent mode.
            return new StatisticsForm(new StatisticsDisplayControl(this), new StatisticsSamplePulseMaskAcquisitionPercentModeControl(this));
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            // Unlike the other forms here, the easy button form is the config-file variant,
            // EasyButtonConfigFileForm.
            return new EasyButtonConfigFileForm(this);
        }



        // Fills the device's configuration lookup tables by running four setup steps in a fixed
        // order: control modes, latch entries, ignition modes and thermistors.
        protected override void SetupConfigurationVariables()
        {
			SetupControlModes();
            SetupLatchEntries();
            SetupIgnitionModes();
            SetupThermistors();
        }

        // Declared virtual so a derived device can supply a different set of control modes.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call rebuilds the table from empty. Without it, a
            // second call would try to add keys that are already present.
            ControlModes.Clear();
            // Host, key 2, is always present. User (4), DeviceNet (16) and EtherCAT (32) are added
            // only when their Features flags are set. All four keys are distinct powers of two.
            ControlModes.Add((byte)2, "Host");
            if (Features.UserCard)
                ControlModes.Add((byte)4, "User");
            if (Features.DeviceNet)
                ControlModes.Add((byte)16, "DeviceNet");
            if (Features.EtherCAT)
                ControlModes.Add((byte)32, "EtherCAT");
        }

        // Declared virtual so a derived device can change the list of ignition modes.
        protected virtual void SetupIgnitionModes()
        {
            // The table is cleared first for the same reason as the control modes: a repeated call
            // starts from empty instead of adding keys again.
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            // Keys 0 to 2 (Fixed, Variable, Scan) are always added. Key 3, Fast, is added only
            // when Features.FastIgnition is set, so without it the keys run from 0 to 2.
            if (Features.FastIgnition)
                IgnitionModes.Add(3, "Fast");
        }
    }
}
