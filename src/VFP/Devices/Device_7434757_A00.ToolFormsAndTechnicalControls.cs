/*
 * Supplies the configuration tabs, tool windows and technical pages for this device. Each
 * protected Get… method builds new Windows Forms controls and passes this device object to every
 * one of them, so the controls work with the device through the interfaces listed on the class.
 * Pages with several parts are flow layouts or group controls, filled in a fixed sequence that
 * becomes their layout order. GetTechnicalForm builds its tabs by calling the per-tab
 * Get…TechnicalControl methods here, and adds the LED Panel and CEX tabs only when the matching
 * Features flags are set. Nothing is cached, so each call returns fresh instances.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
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
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Parent Device object
    /// Used to save and navigate between device virtual members to adjust device GUI
    /// Contains RF Generator Value Provider Functionality
    /// </summary>
    internal partial class Device_7434757_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile,
        Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun
    {
        #region  Configuration GUI
        // This method is declared virtual and not override, so it starts its own override chain at
        // this level instead of replacing a base member. It returns the consolidated dual-pulsing
        // parameter control bound to this device, and Device_7434757_B00 overrides it.
        protected virtual Control GetDualPulsingTabControl() { return new DualPulsingParamConsolidatedControl(this); }
        #endregion
        #region  Configuration GUI
        // The configuration PIN tab uses PINReadOnlyControl. The technical form's PIN tab uses
        // PINControl instead (see GetPINTechnicalControl), and the class implements both
        // IPINReadOnly and IPINEdit to serve the two.
        protected override Control GetPINTabControl() { return new PINReadOnlyControl(this); }
        #endregion
        #region  Configuration GUI
        // Builds the User Card configuration tab as one page holding three controls. Their
        // sequence on screen follows the sequence of the AddControl calls: readback filter, then
        // low scale, then general user card configuration.
        protected override Control GetUserCardTabControl()
        {
            // FlowDirection is set to TopDown in the initializer, before any child is added, so
            // each later control is placed below the previous one rather than beside it.
            ConfigurationPageFlowLayout tabPage = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

            // Each control receives this device, which implements IUserReadbackFilterConfig,
            // IUserCardLowScale and IUserCardConfiguration, so all three read and write through
            // the same device object.
            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            tabPage.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            tabPage.AddControl(userCardLowScaleControl, WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            tabPage.AddControl(userCardConfigurationControl, WidthAdjust.None);

            // The caller receives the page itself as the tab content, not the three child
            // controls.
            return tabPage;
        }
        #endregion
        #region  Configuration GUI
        // The General tab holds only the setpoint change mask time control, so it is returned
        // directly with no layout page around it.
        protected override Control GetGeneralTabControl() { return new SetpointChangeMaskTimeControl(this); }
        #endregion
        #region  Config File GUI
        // The config file tab is a DeviceConfigControl bound to this device, which implements
        // IDeviceConfig for it.
        protected override Control GetConfigFileTabControl()
        {
            DeviceConfigControl configFileTabControl = new DeviceConfigControl(this);
            return configFileTabControl;
        }
        #endregion
        #region  SyncTech Tab
        // Returns a new SyncTechControl each time the tab is requested, and the device supplies
        // the ISyncTech members it uses.
        protected override Control GetSyncTechTabControl()
        {
            SyncTechControl syncTechControl = new SyncTechControl(this);
            return syncTechControl;
        }
        #endregion

        #region  Impedance Matching Device GUI
        // The impedance matching device tab is a single IMDControl, and the class implements
        // IIMDControl for it.
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }
        #endregion

        #region  Smith Chart GUI
        // The Smith chart window is built with this device and two fixed double constants, 50 and
        // 0. Every variant that does not override this method shares these values.
        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50d, 0d);
        }
        #endregion

        #region  Logging GUI
        // Each of the simple tool windows below takes only this device in its constructor and is
        // returned as an ElvoZo.
        protected override ElvoZo GetLoggingForm()
        {
            LoggingForm loggingForm = new LoggingForm(this);
            return loggingForm;
        }
        #endregion
        #region  Monitor GUI
        // The monitor window relies on the IMonitor implementation of this class.
        protected override ElvoZo GetMonitorForm()
        {
            MonitorForm monitorForm = new MonitorForm(this);
            return monitorForm;
        }
        #endregion
        #region  Statistics GUI
        // Unlike most tool windows, StatisticsForm does not receive the device itself. The device
        // goes into the display control and the parameter control, and those two are handed to the
        // form. Which statistics view the form shows therefore depends entirely on the two control
        // types chosen here.
        protected override ElvoZo GetStatisticsForm()
        {
            // The display control is the gamma-squared dual-pulsing variant, paired on the next
            // line with the parameters control that has acquisition percent mode and a time
            // window. The class implements both matching statistics interfaces.
            StatisticsDisplayGammaSquaredDualPulsingControl displayStatistics = new StatisticsDisplayGammaSquaredDualPulsingControl(this);
            StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl statisticsParameters = new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this);
            StatisticsForm statisticsForm = new StatisticsForm(displayStatistics, statisticsParameters);
            return statisticsForm;
        }
        #endregion
        #region  FastDAQ GUI
        // The fast DAQ window is bound through the IFastDAQ implementation of this class.
        protected override ElvoZo GetFastDAQForm()
        {
            FastDAQForm fastDAQForm = new FastDAQForm(this);
            return fastDAQForm;
        }
        #endregion

        #region  Technical GUI
        // Builds the technical window by adding one tab per section, each filled by the matching
        // Get…TechnicalControl method of this class. Because those methods are overridable, a
        // variant can replace a single tab without rewriting this list. The third AddTab argument
        // is true for Control Loop, Masked Faults, Performance Monitor, LED Panel and DC Fault
        // Log, and false for all others.
        protected override ElvoZo GetTechnicalForm()
        {
            // All tab contents are created right away, while this method runs, because each
            // Get…TechnicalControl call is evaluated as an AddTab argument, not when its tab is
            // first shown.
            TechnicalForm technicalForm = new TechnicalForm();
            technicalForm.AddTab("PIN", this.GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", this.GetDMATechnicalControl(), false);
            technicalForm.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl(), true);
            technicalForm.AddTab("Fan", this.GetFanTechnicalControl(), false);
            // The LED Panel tab is added only when Features.LED is set. With the flag clear,
            // GetLEDPanelTechnicalControl is never called and no LEDPanelControl is created.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
            }
            technicalForm.AddTab("DC Section", this.GetDCSectionTechnicalControl(), false);
            // CEX follows the same rule. When Features.CEX is false, the three CEX calibration
            // controls are not built and the DC Fault Log tab directly follows DC Section.
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", this.GetCEXTechnicalControl(), false);
            }
            // DC Fault Log is added last whatever the feature flags are, so it stays the final tab
            // in every configuration.
            technicalForm.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl(), true);
            return technicalForm;
        }
        #endregion
        #region  Technical GUI - PIN
        // The technical PIN tab uses PINControl rather than the read-only control used on the
        // configuration PIN tab.
        protected override Control GetPINTechnicalControl()
        {
            PINControl pinControl = new PINControl(this);
            return pinControl;
        }
        #endregion
        #region  Technical GUI - Control Loop
        // Builds the loop operation control and adds three DAC sliders to it in this sequence:
        // power control state 1, power control state 0, then DC rail. Each slider is set up
        // through its DACDevice, Channel and DACName properties. The two power control sliders
        // share DACDevice 1, and the DC rail slider uses DACDevice 4 with Channel 0.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl loopOperationControl = new LoopOperationControl(this);

            DACSliderBaseControl powerControlDACState1 = new DACSliderBaseControl(this);
            powerControlDACState1.DACDevice = 1;
            powerControlDACState1.Channel = 1;
            powerControlDACState1.DACName = "Power Control DAC State 1";
            // The slider's properties are all assigned before AddControl, so it is fully
            // configured when it joins the loop operation control.
            loopOperationControl.AddControl(powerControlDACState1);

            DACSliderBaseControl powerControlDACState0 = new DACSliderBaseControl(this);
            powerControlDACState0.DACDevice = 1;
            powerControlDACState0.DACName = "Power Control DAC State 0";
            loopOperationControl.AddControl(powerControlDACState0);

            DACSliderBaseControl dcRailDAC = new DACSliderBaseControl(this);
            dcRailDAC.DACDevice = 4;
            dcRailDAC.Channel = 0;
            dcRailDAC.DACName = "DC Rail DAC";
            loopOperationControl.AddControl(dcRailDAC);

            return loopOperationControl;
        }
        #endregion
        #region  Technical GUI - SPI Bus ADC Data
        // The SPI bus page uses AutoRefreshFlowLayoutBase rather than TechnicalPageFlowLayout.
        // Four ADC readouts are added in the sequence motherboard onboard, buck, RF control, main
        // boost, and that sequence is their layout order.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase tabPage = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADCControl motherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
            tabPage.AddControl(motherboardOnboardADCControl, WidthAdjust.None);

            BuckADCControl buckADCControl = new BuckADCControl(this);
            tabPage.AddControl(buckADCControl, WidthAdjust.None);

            RFControlADCControl rfControlADCControl = new RFControlADCControl(this);
            tabPage.AddControl(rfControlADCControl, WidthAdjust.None);

            MainBoostADCControl mainBoostADCControl = new MainBoostADCControl(this);
            tabPage.AddControl(mainBoostADCControl, WidthAdjust.None);

            return tabPage;
        }
        #endregion

        #region  Technical GUI - Measurement
        // Centered page with the measurement data control first and the measurement correction
        // factors control after it.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            tabPage.AddControl(measurementDataControl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            tabPage.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);

            return tabPage;
        }
        #endregion
        #region  Technical GUI - User Card
        // Fills the UserCardBaseControl's three slots. The input and output latch views go in as
        // latched controls at HalfWidth. The setpoint and DC bias inputs go in as input controls,
        // and the power DACs as output controls, all at FullWidth.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl userCardBaseControl = new UserCardBaseControl(this);

            InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
            userCardBaseControl.AddLatchedControl(inputLatchDataControl, WidthAdjust.HalfWidth);

            OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
            userCardBaseControl.AddLatchedControl(outputLatchDataControl, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl userCardSetpointInputControl = new UserCardSetpointInputControl(this);
            userCardBaseControl.AddInputControl(userCardSetpointInputControl, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl userCardDCBiasInputControl = new UserCardDCBiasInputControl(this);
            userCardBaseControl.AddInputControl(userCardDCBiasInputControl, WidthAdjust.FullWidth);

            ForwardPowerDACControl forwardPowerDACControl = new ForwardPowerDACControl(this);
            userCardBaseControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);

            ReflectedPowerDACControl reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            userCardBaseControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);

            // The delivered power DAC output is added only when the character at index 8 of PIN is
            // '8'. A PIN with '8' in that position gets three output controls (forward, reflected,
            // delivered), and any other character there gets two.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                userCardBaseControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
            }

            return userCardBaseControl;
        }
        #endregion
        #region  Technical GUI - Thermistor
        // The coldplate water thermistor control is always added first. The remaining three
        // controls are chosen by the first character of PIN.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
            tabPage.Alignment = PanelAlignment.Center;
            tabPage.FlowDirection = FlowDirection.TopDown;

            ColdplateWaterThermistorControl coldplateWaterThermistorControl = new ColdplateWaterThermistorControl(this);
            tabPage.AddControl(coldplateWaterThermistorControl, WidthAdjust.None);

            // A PIN whose first character is 'B' selects the "6" forms of the buck and RF control
            // thermistor controls and BoostThermistor6HalfBridge3Control for boost. Any other
            // first character selects the plain forms.
            if (PIN[0] == 'B')
            {
                BoostThermistor6HalfBridge3Control boostThermistorControl = new BoostThermistor6HalfBridge3Control(this);
                tabPage.AddControl(boostThermistorControl, WidthAdjust.None);
                // Both branches add boost, then the flow-break dummy, then buck, then RF control,
                // so the page structure is the same for either set and only the control types
                // differ.
                tabPage.AddFlowBreakDummy();

                BuckThermistor6Control buckThermistorControl = new BuckThermistor6Control(this);
                tabPage.AddControl(buckThermistorControl, WidthAdjust.None);

                RFControlThermistor6Control rfControlThermistorControl = new RFControlThermistor6Control(this);
                tabPage.AddControl(rfControlThermistorControl, WidthAdjust.None);
            }
            else
            {
                BoostThermistorControl boostThermistorControl = new BoostThermistorControl(this);
                tabPage.AddControl(boostThermistorControl, WidthAdjust.None);
                tabPage.AddFlowBreakDummy();

                BuckThermistorControl buckThermistorControl = new BuckThermistorControl(this);
                tabPage.AddControl(buckThermistorControl, WidthAdjust.None);

                RFControlThermistorControl rfControlThermistorControl = new RFControlThermistorControl(this);
                tabPage.AddControl(rfControlThermistorControl, WidthAdjust.None);
            }

            return tabPage;
        }
        #endregion
        #region  Technical GUI - DMA
        // The DMA page stacks the register editor above the DC section FPGA RF control in a
        // centered TopDown layout.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };

            RegisterEditorControl registerEditorControl = new RegisterEditorControl(this);
            tabPage.AddControl(registerEditorControl, WidthAdjust.None);

            DCSectionFPGARFControl dCSectionFPGARFControl = new DCSectionFPGARFControl(this);
            tabPage.AddControl(dCSectionFPGARFControl, WidthAdjust.None);

            return tabPage;
        }
        #endregion
        #region  Technical GUI - Masked Faults
        // The masked faults tab is the NV set-state control alone, and the class implements both
        // IMaskedFaultsNVSetState and IMaskedFaultsNV.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl maskedFaultsControl = new MaskedFaultsNVSetStateControl(this);
            return maskedFaultsControl;
        }
        #endregion
        #region  Technical GUI - Performance Monitor
        // The performance monitor tab is a single statistics control bound to this device.
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            PerformanceMonitorStatisticsControl performanceMonitorStatisticsControl = new PerformanceMonitorStatisticsControl(this);
            return performanceMonitorStatisticsControl;
        }
        #endregion

        #region  Technical GUI - Fan
        // The fan operation control is created first but is only added to the page after the group
        // is filled. The page sequence is therefore the operation control, then a group holding
        // fan speed and air flow.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };

            FanOperation4Control fanOperationControl = new FanOperation4Control(this);
            fanOperationControl.Anchor = AnchorStyles.None;

            // Fan speed and air flow are placed in their own AutoRefreshGroupBase rather than
            // directly on the page, so the page holds two children.
            AutoRefreshGroupBase group = new AutoRefreshGroupBase();
            group.Anchor = AnchorStyles.None;

            FanSpeed4SingleCommandControl fanSpeedControl = new FanSpeed4SingleCommandControl(this);
            group.AddControl(fanSpeedControl);

            FanAirFlowControl fanAirFlowControl = new FanAirFlowControl(this);
            group.AddControl(fanAirFlowControl);

            tabPage.AddControl(fanOperationControl, WidthAdjust.None);
            tabPage.AddControl(group, WidthAdjust.None);
            return tabPage;
        }
        #endregion
        #region  Technical GUI - LED Panel
        // GetTechnicalForm reaches this method only when Features.LED is set.
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }
        #endregion

        #region  Technical GUI - DC Section
        // The DC section page uses the same auto-refresh layout as the SPI bus page, with the
        // three-phase AC line readout placed before the DC voltage and current readout.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshFlowLayoutBase tabPage = new AutoRefreshFlowLayoutBase();

            ACLine3PhaseControl lstACLine3PhaseControl = new ACLine3PhaseControl(this);
            tabPage.AddControl(lstACLine3PhaseControl, WidthAdjust.None);

            DCVoltageCurrentControl lstACDCVoltageCurrentControl = new DCVoltageCurrentControl(this);
            tabPage.AddControl(lstACDCVoltageCurrentControl, WidthAdjust.None);

            return tabPage;
        }
        #endregion

        #region  Technical GUI - CEX
        // GetTechnicalForm calls this method only when Features.CEX is set. It builds a centered
        // page with phase offset calibration, output amplitude scale factor and output phase
        // calibration, in that sequence.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout { Alignment = PanelAlignment.Center };

            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            tabPage.AddControl(phaseOffsetCalibrationControl, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            tabPage.AddControl(outputAmplitudeScaleFactorControl, WidthAdjust.None);

            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            tabPage.AddControl(outputPhaseCalibrationValueControl, WidthAdjust.None);

            return tabPage;
        }
        #endregion

        #region  Technical GUI - DC Fault Log
        // The DC fault log tab is a single DCFaultLogControl, backed by the IDCFaultLog
        // implementation of this class.
        protected override Control GetDCFaultLogTechnicalControl()
        {
            DCFaultLogControl dCFaultLog = new DCFaultLogControl(this);
            return dCFaultLog;
        }
        #endregion

        #region EEPROM GUI
        // Endian.Big is passed to EEPROMForm as its byte order argument for this device. The class
        // implements both IEEPROMDigitalSignature and IEEPROM.
        protected override ElvoZo GetEEPROMForm()
        {
            EEPROMForm eepromForm = new EEPROMForm(this, Endian.Big);
            return eepromForm;
        }
        #endregion

        #region  Config GUI
        // The two unsigned constants are passed to ConfigFileEditorForm unchanged. Every variant
        // that does not override this method uses the same pair.
        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditorForm(this, 0x90080000u, 0x20000u);
        }
        #endregion

        #region  Tuning Log GUI
        // The form is chosen each time this method is called. With Features.DualPulsing set it
        // returns the dual-pulsing tuning log, otherwise the standard one. The class implements
        // both ITuningLogDualPulsing and ITuningLog, so either form can bind to it.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            return new TuningLogForm(this);
        }
        #endregion

        #region  Sweep Log GUI
        // The sweep log window uses the ISweepLog implementation of this class.
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }
        #endregion

        #region  Statistics GUI
        // Builds the reset statistics window, which is separate from the statistics window built
        // by GetStatisticsForm.
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }
        #endregion

        #region  DataLogging GUI
        // The form is created first, then the internal and communication logging controls are
        // given to it through its two setters. Both controls are also bound to this device
        // directly, which implements IInternalLogging and ICommunicationLogging.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl internalLogControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationLogControl = new CommunicationDataLoggingControl(this);

            dataLoggingForm.SetInternalLogControl(internalLogControl);
            dataLoggingForm.SetCommunicationLogControl(communicationLogControl);

            return dataLoggingForm;
        }

        #endregion

        #region EasyButton GUI
        // Returns the config-file form of the easy button window, and the class implements
        // IEasyButtonConfigFile as well as IEasyButton.
        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }
        #endregion

        #region Auto Run GUI
        // This method always returns the dual-pulsing auto-run form and does not check
        // Features.DualPulsing, unlike GetTuningLogForm.
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }
        #endregion
    }
}
