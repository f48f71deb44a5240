/*
 * Builds the user-interface pieces for this device: configuration tab controls, standalone
 * windows, and the pages of the technical window. Each factory method creates new controls and
 * passes `this` to them, so the controls reach the device through the many interfaces it
 * implements. GetTechnicalForm calls the per-page technical factories below in a fixed order and
 * skips the LED and CEX pages unless the matching Features flags are set. A few pages choose their
 * contents by testing single characters of PIN, and the tuning log window is picked by the
 * dual-pulsing feature flag. Every call builds a fresh set of controls, so no control instance is
 * shared between calls.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Main.Readout;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
  internal partial class Device_7434771_A00 : AEDevice, IPowerOnOff,
    IFrequencyReadoutSingleDualPulsing,
    IPowerReadoutSingleDualPulsing,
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
    IModelBasedMultiLevelPulsing,
    IModelBasedMultiLevelPulsingAE,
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
    IRegisterEditor,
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
    // Declared virtual instead of override, so a derived device class can supply a different
    // dual-pulsing tab. Here it returns the consolidated dual-pulsing parameter control, which
    // gets its values through this device's IDualPulsingParamConsolidated implementation.
    protected virtual Control GetDualPulsingTabControl()
    {
      return new DualPulsingParamConsolidatedControl(this);
    }

    // The configuration tab shows PIN data read-only. Editing the PIN is offered separately, on
    // the PIN page of the technical window built by GetPINTechnicalControl.
    protected override Control GetPINTabControl()
    {
      return new PINReadOnlyControl(this);
    }

    protected override Control GetUserCardTabControl()
    {
      // Three user-card configuration controls share one page, stacked top-down: readback filter,
      // then low scale, then general configuration. With a top-down flow, the order of the
      // AddControl calls is the order on screen. WidthAdjust.None is passed to each of them.
      ConfigurationPageFlowLayout tabPage = new ConfigurationPageFlowLayout();
      tabPage.FlowDirection = FlowDirection.TopDown;
      UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
      tabPage.AddControl(userReadbackFilterConfigControl, WidthAdjust.None);
      UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
      tabPage.AddControl(userCardLowScaleControl, WidthAdjust.None);
      UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
      tabPage.AddControl(userCardConfigurationControl, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetGeneralTabControl()
    {
      // The General tab holds only the setpoint-change mask time control.
      return new SetpointChangeMaskTimeControl(this);
    }

    protected override Control GetConfigFileTabControl()
    {
      // The config-file tab uses the device-config control, which works through this device's
      // IDeviceConfig implementation.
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

    protected override ElvoZo GetStatisticsForm()
    {
      // The statistics window is built from two controls bound to this device. One shows
      // gamma-squared statistics for dual pulsing. The other sets the acquisition parameters in
      // percent mode with a time window.
      return new StatisticsForm(
        new StatisticsDisplayGammaSquaredDualPulsingControl(this),
        new StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
    }

    protected override ElvoZo GetFastDAQForm()
    {
      return new FastDAQForm(this);
    }
    
    protected override ElvoZo GetTechnicalForm()
    {
      // Pages are added in the order they appear as tabs. Twelve of them are always present. LED
      // Panel and CEX are added only when their Features flags are set, so the window holds
      // between 12 and 14 tabs. The third argument to AddTab varies between pages and is passed
      // through as given. Each Get...TechnicalControl call builds a new control, so opening the
      // window again creates new page contents.
      TechnicalForm tForm = new TechnicalForm();
      tForm.AddTab("PIN", GetPINTechnicalControl(), false);
      tForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
      tForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
      tForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
      tForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
      tForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
      tForm.AddTab("DMA", GetDMATechnicalControl(), false);
      tForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
      tForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
      tForm.AddTab("Fan", GetFanTechnicalControl(), false);
      // GetLEDPanelTechnicalControl is reached only through this check. A device without the LED
      // feature never builds an LEDPanelControl.
      if (Features.LED) { tForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true); }
      tForm.AddTab("DC Section", GetDCSectionTechnicalControl(), false);
      // The CEX calibration page is built only when Features.CEX is set.
      if (Features.CEX) { tForm.AddTab("CEX", GetCEXTechnicalControl(), false); }
      tForm.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
      return tForm;
    }

    protected override Control GetPINTechnicalControl()
    {
      return new PINControl(this);
    }

    protected override Control GetControlLoopTechnicalControl()
    {
      // The control-loop page hosts three DAC sliders inside the loop-operation control. The two
      // power-control sliders both address DAC device 1: state 1 sets Channel to 1, while state 0
      // leaves Channel at the value DACSliderBaseControl starts with. The DC rail slider addresses
      // DAC device 4, channel 0. The sliders appear in the order they are added: state 1, state 0,
      // then DC rail.
      LoopOperationControl tabPage = new LoopOperationControl(this);
      DACSliderBaseControl dacSlider1 = new DACSliderBaseControl(this);
      dacSlider1.DACDevice = 1;
      dacSlider1.Channel = 1;
      dacSlider1.DACName = "Power Control DAC State 1";
      tabPage.AddControl(dacSlider1);
      DACSliderBaseControl dacSlider0 = new DACSliderBaseControl(this);
      dacSlider0.DACDevice = 1;
      dacSlider0.DACName = "Power Control DAC State 0";
      tabPage.AddControl(dacSlider0);
      DACSliderBaseControl dacSlider4 = new DACSliderBaseControl(this);
      dacSlider4.DACDevice = 4;
      dacSlider4.Channel = 0;
      dacSlider4.DACName = "DC Rail DAC";
      tabPage.AddControl(dacSlider4);
      return tabPage;
    }

    protected override Control GetSPIBusDataTechnicalControl()
    {
      // Four SPI-bus ADC readouts share one auto-refreshing flow layout: motherboard onboard,
      // buck, RF control, then main boost. Each is bound to the matching ADC interface on this
      // device.
      AutoRefreshFlowLayoutBase tabPage = new AutoRefreshFlowLayoutBase();
      MotherboardOnboardADCControl boardADC = new MotherboardOnboardADCControl(this);
      tabPage.AddControl(boardADC, WidthAdjust.None);
      BuckADCControl buckADC = new BuckADCControl(this);
      tabPage.AddControl(buckADC, WidthAdjust.None);
      RFControlADCControl rFControlADC = new RFControlADCControl(this);
      tabPage.AddControl(rFControlADC, WidthAdjust.None);
      MainBoostADCControl mainBoostADC = new MainBoostADCControl(this);
      tabPage.AddControl(mainBoostADC, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetMeasurementTechnicalControl()
    {
      // The measurement page centres two controls: the live measurement data first, then the
      // measurement correction factors.
      TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
      tabPage.Alignment = PanelAlignment.Center;
      MeasurementDataControl measurementData = new MeasurementDataControl(this);
      tabPage.AddControl(measurementData, WidthAdjust.None);
      MeasurementCorrectionFactorsControl correctionFactorsControl = new MeasurementCorrectionFactorsControl(this);
      tabPage.AddControl(correctionFactorsControl, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetUserCardTechnicalControl()
    {
      // The user-card page has three sections, filled by separate add methods. The input and
      // output latch controls go into the latched section at half width. The setpoint and DC-bias
      // input controls go into the input section at full width. The forward and reflected power
      // DAC controls go into the output section.
      UserCardBaseControl tabPage = new UserCardBaseControl(this);
      InputLatchDataControl inputLatchData = new InputLatchDataControl(this);
      tabPage.AddLatchedControl(inputLatchData, WidthAdjust.HalfWidth);
      OutputLatchDataControl outputLatchData = new OutputLatchDataControl(this);
      tabPage.AddLatchedControl(outputLatchData, WidthAdjust.HalfWidth);
      UserCardSetpointInputControl setpointInput = new UserCardSetpointInputControl(this);
      tabPage.AddInputControl(setpointInput, WidthAdjust.FullWidth);
      UserCardDCBiasInputControl dCBiasInput = new UserCardDCBiasInputControl(this);
      tabPage.AddInputControl(dCBiasInput, WidthAdjust.FullWidth);
      ForwardPowerDACControl forwardDAC = new ForwardPowerDACControl(this);
      tabPage.AddOutputControl(forwardDAC, WidthAdjust.FullWidth);
      ReflectedPowerDACControl reflectedDAC = new ReflectedPowerDACControl(this);
      tabPage.AddOutputControl(reflectedDAC, WidthAdjust.FullWidth);
      // A delivered-power DAC output is added only when the PIN character at index 8 is '8'.
      // Otherwise the output section holds just the forward and reflected DAC controls.
      if (PIN[8] == '8')
      {
        DeliveredPowerDACControl deliveredDAC = new DeliveredPowerDACControl(this);
        tabPage.AddOutputControl(deliveredDAC, WidthAdjust.FullWidth);
      }
      return tabPage;
    }

    protected override Control GetThermistorTechnicalControl()
    {
      TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
      tabPage.Alignment = PanelAlignment.Center;
      // A top-down, centred page whose first control is always the coldplate water thermistor. The
      // remaining three thermistor controls depend on the PIN check below.
      tabPage.FlowDirection = FlowDirection.TopDown;
      ColdplateWaterThermistorControl coldplateWaterThermistor = new ColdplateWaterThermistorControl(this);
      tabPage.AddControl(coldplateWaterThermistor, WidthAdjust.None);
      // When the first PIN character is 'B', the boost, buck and RF-control thermistors use the
      // "6" control variants, with the half-bridge-3 form for boost. Any other first character
      // uses the plain controls. Both branches keep the same layout: boost, then a flow break,
      // then buck and RF control.
      if (PIN[0] == 'B')
      {
        BoostThermistor6HalfBridge3Control boostThermistor = new BoostThermistor6HalfBridge3Control(this);
        tabPage.AddControl(boostThermistor, WidthAdjust.None);
        tabPage.AddFlowBreakDummy();
        BuckThermistor6Control buckThermistor = new BuckThermistor6Control(this);
        tabPage.AddControl(buckThermistor, WidthAdjust.None);
        RFControlThermistor6Control rFThermistor = new RFControlThermistor6Control(this);
        tabPage.AddControl(rFThermistor, WidthAdjust.None);
      }
      else
      {
        BoostThermistorControl boostThermistor = new BoostThermistorControl(this);
        tabPage.AddControl(boostThermistor, WidthAdjust.None);
        tabPage.AddFlowBreakDummy();
        BuckThermistorControl buckThermistor = new BuckThermistorControl(this);
        tabPage.AddControl(buckThermistor, WidthAdjust.None);
        RFControlThermistorControl rFThermistor = new RFControlThermistorControl(this);
        tabPage.AddControl(rFThermistor, WidthAdjust.None);
      }
      return tabPage;
    }

    protected override Control GetDMATechnicalControl()
    {
      TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
      tabPage.Alignment = PanelAlignment.Center;
      tabPage.FlowDirection = FlowDirection.TopDown;
      // The DMA page stacks the register editor above the DC-section FPGA RF control. Both are
      // bound to this device, through IRegisterEditor and IDCSectionFPGA.
      RegisterEditorControl registerEditorControl = new RegisterEditorControl(this);
      tabPage.AddControl(registerEditorControl, WidthAdjust.None);
      DCSectionFPGARFControl dmaDCSectionFPGARFControl = new DCSectionFPGARFControl(this);
      tabPage.AddControl(dmaDCSectionFPGARFControl, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetMaskedFaultsTechnicalControl()
    {
      // Masked faults are shown with the control that can set the non-volatile masked-fault state.
      return new MaskedFaultsNVSetStateControl(this);
    }

    protected override Control GetPerformanceMonitorTechnicalControl()
    {
      return new PerformanceMonitorStatisticsControl(this);
    }

    protected override Control GetFanTechnicalControl()
    {
      // The fan page places the operation control first. Below it is one auto-refresh group
      // holding the single-command fan speed and the airflow controls. The group is filled before
      // it is added to the page. Anchor is set to None on both top-level items before they join
      // the centred, top-down layout.
      TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
      tabPage.FlowDirection = FlowDirection.TopDown;
      tabPage.Alignment = PanelAlignment.Center;
      FanOperation4Control fanOperation = new FanOperation4Control(this);
      fanOperation.Anchor = AnchorStyles.None;
      AutoRefreshGroupBase statusSpeedGroup = new AutoRefreshGroupBase();
      statusSpeedGroup.Anchor = AnchorStyles.None;
      FanSpeed4SingleCommandControl fanSpeed = new FanSpeed4SingleCommandControl(this);
      statusSpeedGroup.AddControl(fanSpeed);
      FanAirFlowControl fanAirFlow = new FanAirFlowControl(this);
      statusSpeedGroup.AddControl(fanAirFlow);
      tabPage.AddControl(fanOperation, WidthAdjust.None);
      tabPage.AddControl(statusSpeedGroup, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetLEDPanelTechnicalControl()
    {
      return new LEDPanelControl(this);
    }

    protected override Control GetDCSectionTechnicalControl()
    {
      // The DC section page shows the three-phase AC line readings and then the DC voltage and
      // current readings, in one auto-refreshing layout.
      AutoRefreshFlowLayoutBase tabPage = new AutoRefreshFlowLayoutBase();
      ACLine3PhaseControl aCLine3Phase = new ACLine3PhaseControl(this);
      tabPage.AddControl(aCLine3Phase, WidthAdjust.None);
      DCVoltageCurrentControl dCVoltageCurrent = new DCVoltageCurrentControl(this);
      tabPage.AddControl(dCVoltageCurrent, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetCEXTechnicalControl()
    {
      // The CEX page holds the phase offset calibration, the output amplitude scale factor and the
      // output phase calibration value, in that order.
      TechnicalPageFlowLayout tabPage = new TechnicalPageFlowLayout();
      tabPage.Alignment = PanelAlignment.Center;
      PhaseOffsetCalibrationControl offset = new PhaseOffsetCalibrationControl(this);
      tabPage.AddControl(offset, WidthAdjust.None);
      OutputAmplitudeScaleFactorControl outputFactor = new OutputAmplitudeScaleFactorControl(this);
      tabPage.AddControl(outputFactor, WidthAdjust.None);
      OutputPhaseCalibrationValueControl outputPhase = new OutputPhaseCalibrationValueControl(this);
      tabPage.AddControl(outputPhase, WidthAdjust.None);
      return tabPage;
    }

    protected override Control GetDCFaultLogTechnicalControl()
    {
      // The DC fault log page is a single control bound to this device's IDCFaultLog
      // implementation.
      return new DCFaultLogControl(this);
    }

    protected override ElvoZo GetEEPROMForm()
    {
      // The EEPROM window is told to treat this device's data as big-endian.
      return new EEPROMForm(this, Endian.Big);
    }

    protected override ElvoZo GetConfigFileEditorForm()
    {
      // The config-file editor gets this device and two fixed unsigned constants. Changing either
      // constant changes what the editor is given for every unit handled by this class.
      return new ConfigFileEditorForm(this, 0x90080000u, 0x00020000u);
    }

    protected override ElvoZo GetTuningLogForm()
    {
      // The tuning log variant follows the dual-pulsing feature flag. Devices with dual pulsing
      // get the dual-pulsing log window, and all others get the standard one.
      if (Features.DualPulsing)
      {
        return new TuningLogDualPulsingForm(this);
      }
      return new TuningLogForm(this);

    }

    protected override ElvoZo GetSweepLogForm()
    {
      return new SweepLogForm(this);
    }

    protected override ElvoZo GetResetStatisticsForm()
    {
      return new ResetStatisticsForm(this);
    }

    protected override ElvoZo GetDataLoggingForm()
    {
      // The data-logging window is returned already wired. The internal and communication logging
      // controls are created here and attached through their setters before the form goes back to
      // the caller.
      DataLoggingForm tForm = new DataLoggingForm(this);
      InternalDataLoggingControl tInternalControl = new InternalDataLoggingControl(this);
      CommunicationDataLoggingControl tCommunicationControl = new CommunicationDataLoggingControl(this);

      tForm.SetInternalLogControl(tInternalControl);
      tForm.SetCommunicationLogControl(tCommunicationControl);

      return tForm;
    }

    protected override ElvoZo GetEasyButtonForm()
    {
      // The Easy Button window is the config-file form, which uses this device's
      // IEasyButtonConfigFile implementation.
      return new EasyButtonConfigFileForm(this);
    }

    protected override ElvoZo GetAutoRunForm()
    {
      // Unlike the tuning log, the AutoRun window does not check Features.DualPulsing. The
      // dual-pulsing AutoRun form is returned every time.
      return new AutoRunDualPulsingForm(this);
    }

  }
}
