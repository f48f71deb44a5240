namespace VFP.Devices
{
  using System.Windows.Forms;
  using VFP.Forms;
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
  using VFP.Forms.Configuration.Pulsing;
  using VFP.Forms.Configuration.PIN;
  using VFP.Forms.Configuration.Recipe;
  using VFP.Forms.Configuration.ReflectedPower;
  using VFP.Forms.Configuration.ReflectionCoefficient;
  using VFP.Forms.Configuration.RTC;
  using VFP.Forms.Configuration.SerialPort;
  using VFP.Forms.Configuration.SetpointRamping;
  using VFP.Forms.Configuration.SyncTech;
  using VFP.Forms.Configuration.UserCard;
  using VFP.Forms.Configuration.Watchdog;
  using VFP.Forms.AutoRun;
  using VFP.Forms.DataLogging;
  using VFP.Forms.Technical.DCFaultLog;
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
  using VFP.Forms.Technical.MaskedFaults;
  using VFP.Forms.Technical.Measurement;
  using VFP.Forms.Technical.PerformanceMonitor;
  using VFP.Forms.Technical.PIN;
  using VFP.Forms.Technical.Pulsing;
  using VFP.Forms.Technical.SPIBusADCData;
  using VFP.Forms.Technical.Thermistor;
  using VFP.Forms.Technical.UserCard;
  using VFP.Forms.Logging;
  using VFP.Forms.TuningLog;

  internal partial class Device_7434725_A00 : AEDevice,
    IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
    IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
    IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
    IBasicViewDualPulsing, IBasicViewStandard,
    ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
    IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
    IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
    ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
    IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
    IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters,
    IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
    IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl,
    ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, IRecipe,
    IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
    IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl,
    IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock,
    IDualPulsingParamConsolidated, IPINReadOnly, IExtendedPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
    ISyncTech, IReflectionCoefficient, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics,
    IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
    IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25,
    IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
    IRegisterEditorDualPulsing, IDCSectionFPGA, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
    IMeasurementDelayTimeDualPulsing, IDCFaultLog,
    IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
    IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
    IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor,
    IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, ISmithChart,
    IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
    ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig,
    IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
  {
    #region User Card Control Input & Output Parameters

    /// <summary>
    /// Gets the User Card Technical Control specific to the ALTEVEL device
    /// </summary>
    /// <returns> The User Card Technical Control </returns>
    protected override Control GetUserCardTechnicalControl()
    {
      UserCardBaseControl baseControl = new UserCardBaseControl(this);

      // User Card Latch  Data
      InputLatchDataControl inputLatch = new InputLatchDataControl(this);
      baseControl.AddLatchedControl(inputLatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

      OutputLatchDataControl outputLatch = new OutputLatchDataControl(this);
      baseControl.AddLatchedControl(outputLatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

      // User card input groupbox
      UserCardSetpointInputControl setpointInput = new UserCardSetpointInputControl(this);
      baseControl.AddInputControl(setpointInput, VFP.Forms.Common.WidthAdjust.FullWidth);

      UserCardDCBiasInputControl dcBiasInput = new UserCardDCBiasInputControl(this);
      baseControl.AddInputControl(dcBiasInput, VFP.Forms.Common.WidthAdjust.FullWidth);

      // User card output groupbox
      ForwardPowerDACControl forwardPowerDAC = new ForwardPowerDACControl(this);
      baseControl.AddOutputControl(forwardPowerDAC, VFP.Forms.Common.WidthAdjust.FullWidth);

      ReflectedPowerDACControl reflectedPowerDAC = new ReflectedPowerDACControl(this);
      baseControl.AddOutputControl(reflectedPowerDAC, VFP.Forms.Common.WidthAdjust.FullWidth);

      // DAC output Aux
      if (PIN[8] == '8')
      {
        DeliveredPowerDACControl auxOutput = new DeliveredPowerDACControl(this);
        baseControl.AddOutputControl(auxOutput, VFP.Forms.Common.WidthAdjust.FullWidth);       
      }

      return baseControl;
    }

    #endregion User Card Control Input & Output Parameters

    #region Technical Form

    /// <summary>
    /// Gets the technical form specific to the device
    /// </summary>
    /// <returns> The technical form </returns>
    protected override ElvoZo GetTechnicalForm()
    {
      TechnicalForm technicalForm = new TechnicalForm();
      // The third argument to AddTab differs per tab: true for Control Loop, Masked Faults,
      // Performance Monitor, LED Panel, DC Section, DC Fault Log and Pulsing. Tab order follows
      // call order, so the optional tabs appear between the fixed ones.
      technicalForm.AddTab("PIN", this.GetPINTechnicalControl(), false);
      technicalForm.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
      technicalForm.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl(), false);
      technicalForm.AddTab("Measurement", this.GetMeasurementTechnicalControl(), false);

      // Building this tab evaluates PIN[8] through GetUserCardTechnicalControl.
      technicalForm.AddTab("User Card", this.GetUserCardTechnicalControl(), false);
      technicalForm.AddTab("Thermistor", this.GetThermistorTechnicalControl(), false);
      technicalForm.AddTab("DMA", this.GetDMATechnicalControl(), false);
      technicalForm.AddTab("Masked Faults", this.GetMaskedFaultsTechnicalControl(), true);
      technicalForm.AddTab("Performance Monitor", this.GetPerformanceMonitorTechnicalControl(), true);
      technicalForm.AddTab("Fan", this.GetFanTechnicalControl(), false);

      // The LED Panel, CEX and Pulsing tabs are added only when the device reports the matching
      // feature. Their getters are not called otherwise.
      if (Features.LED)
      {
        technicalForm.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
      }

      technicalForm.AddTab("DC Section", this.GetDCSectionTechnicalControl(), true);

      if (Features.CEX)
      {
        technicalForm.AddTab("CEX", this.GetCEXTechnicalControl(), false);
      }

      technicalForm.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl(), true);

      if (Features.Pulsing)
      {
        technicalForm.AddTab("Pulsing", this.GetPulsingTechnicalControl(), true);
      }

      return technicalForm;
    }

    #endregion Technical Form

    #region EEPROM Form

    /// <summary>
    /// Gets the EEPROM Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The EEPROM form </returns>
    protected override ElvoZo GetEEPROMForm()
    {
      // EEPROM contents for this device are handled as big-endian.
      EEPROMForm eepromForm = new EEPROMForm(this, Endian.Big);
      return eepromForm;
    }

    #endregion EEPROM Form

    #region Config File Editor

    /// <summary>
    /// Gets the Config File Editor Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Config File Editor form </returns>
    protected override ElvoZo GetConfigFileEditorForm()
    {
      // The two values passed here are a start address, 0x90080000, and a size, 0x00020000 (131072
      // bytes). With those, the region spans up to 0x900A0000.
      ConfigFileEditorForm form = new ConfigFileEditorForm(this, 0x90080000u, 0x00020000u);
      return form;
    }

    #endregion Config File Editor

    #region Logging Form

    /// <summary>
    /// Gets the Logging Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The logging form </returns>
    protected override ElvoZo GetLoggingForm()
    {
      LoggingForm form = new LoggingForm(this);
      return form;
    }

    #endregion Logging Form

    #region Monitor Form

    /// <summary>
    /// Gets the Monitor View form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Monitor View form </returns>
    protected override ElvoZo GetMonitorForm()
    {
      MonitorForm form = new MonitorForm(this);
      return form;
    }

    #endregion Monitor Form

    #region Statistics Form

    /// <summary>
    /// Gets the Statistics form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Statistic form </returns>
    protected override ElvoZo GetStatisticsForm()
    {
      // The statistics form always uses the dual-pulsing display and acquisition-percent controls,
      // regardless of Features.DualPulsing.
      StatisticsDisplayDualPulsingControl dpStatistics = new StatisticsDisplayDualPulsingControl(this);
      StatisticsParametersDualPulsingAcquisitionPercentModeControl dpModeStatistics = new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this);
      return new StatisticsForm(dpStatistics, dpModeStatistics);
    }

    #endregion Statistics Form

    #region FastDAQ Form

    /// <summary>
    /// Gets the FastDAQ Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The FastDAQ form </returns>
    protected override ElvoZo GetFastDAQForm()
    {
      FastDAQForm form = new FastDAQForm(this);
      return form;
    }

    #endregion FastDAQ Form

    #region Reset Statistics

    /// <summary>
    /// Gets the Reset Statistics Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Reset Statistics form </returns>
    protected override ElvoZo GetResetStatisticsForm()
    {
      ResetStatisticsForm form = new ResetStatisticsForm(this);
      return form;
    }

    #endregion Reset Statistics

    #region Smith Chart Form

    /// <summary>
    /// Gets the Smith Chart Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Smith Chart form </returns>
    protected override ElvoZo GetSmithChartForm()
    {
      // The Smith chart is built with 50 and 0, which match a 50 + j0 ohm reference impedance.
      SmithChartForm form = new SmithChartForm(this, 50, 0);
      return form;
    }

    #endregion Smith Chart Form

    #region DataLogging Form

    /// <summary>
    /// Gets the Data Logging Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Data Logging form </returns>
    protected override ElvoZo GetDataLoggingForm()
    {
      // The data logging form gets the internal log control with status and the communication log
      // control.
      DataLoggingForm form = new DataLoggingForm(this);
      InternalDataLoggingWithStatusControl internalLog = new InternalDataLoggingWithStatusControl(this);
      CommunicationDataLoggingControl communicationLog = new CommunicationDataLoggingControl(this);
      form.SetInternalLogControl(internalLog);
      form.SetCommunicationLogControl(communicationLog);

      return form;
    }
    #endregion DataLogging Form

    #region CustomerDataLogging Form

    /// <summary>
    /// Gets the Data Logging Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Data Logging form </returns>
    protected override ElvoZo GetCustomerDataLoggingForm()
    {
      CustomerInternalDataLoggingForm form = new CustomerInternalDataLoggingForm(this);  
      return form;
    }

    #endregion CustomerDataLogging Form

    #region Sweep Log Form

    /// <summary>
    /// Gets the Sweep Log Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Sweep Log form </returns>
    protected override ElvoZo GetSweepLogForm()
    {
      // Sweep logging always uses the PSync input trigger variant for this model.
      SweepLogWithPSyncInputTrigger form = new SweepLogWithPSyncInputTrigger(this);
      return form;
    }
    #endregion Sweep Log Form

    #region Tuning Log Form

    /// <summary>
    /// Gets the Tuning Log Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Tuning Log form </returns>
    protected override ElvoZo GetTuningLogForm()
    {
      ElvoZo tuningLogForm;

      // The tuning log is dual-pulsing only when the feature is present, unlike the statistics and
      // auto run forms, which always use their dual-pulsing variants.
      if (Features.DualPulsing)
      {
        tuningLogForm = new TuningLogDualPulsingForm(this);
      }
      else
      {
        tuningLogForm = new TuningLogForm(this);
      }

      return tuningLogForm;
    }

    #endregion Tuning Log Form

    #region Auto Run Form

    /// <summary>
    /// Gets the Auto Run Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Auto Run form </returns>
    protected override ElvoZo GetAutoRunForm()
    {
      AutoRunDualPulsingForm autoRunForm = new AutoRunDualPulsingForm(this);
      return autoRunForm;
    }

    #endregion Auto Run Form

    #region Easy Button Form

    /// <summary>
    /// Gets the Easy Button Form specific to the ALTEVEL device
    /// </summary>
    /// <returns> The Easy Button form </returns>
    protected override ElvoZo GetEasyButtonForm()
    {
      EasyButtonConfigFileForm easyButtonForm = new EasyButtonConfigFileForm(this);
      return easyButtonForm;
    }

    #endregion Easy Button Form

    #region Setup Configuration Variables

    /// <summary>
    /// Sets up the configuration variables.
    /// </summary>
    protected override void SetupConfigurationVariables()
    {
      // Setup the Control Modes
      this.SetupControlModes();

      // Setup Ignition Modes
      this.SetupIgnitionModes();

      // Setup Logic Registers
      this.SetupLogicRegisters();

      // Setup Latch Entries
      this.SetupLatchEntries();
    }

    /// <summary>
    /// Sets up the control modes supported by the remote device.
    /// </summary>
    protected virtual void SetupControlModes()
    {
      // Setup the Control Modes
      this.ControlModes.Clear();
      // Keys are control mode codes, and the shown values are distinct single bits (0x02, 0x04,
      // 0x10, 0x20). Host and User are always offered. DeviceNet and EtherCAT are added only when
      // the matching feature is present.
      this.ControlModes.Add(0x02, "Host");
      this.ControlModes.Add(0x04, "User");

      if (this.Features.DeviceNet)
      {
        this.ControlModes.Add(0x10, "DeviceNet");
      }

      if (this.Features.EtherCAT)
      {
        this.ControlModes.Add(0x20, "EtherCAT");
      }
    }

    /// <summary>
    /// Sets up the ignition modes supported by the remote device.
    /// </summary>
    protected virtual void SetupIgnitionModes()
    {
      // Setup the Ignition Modes
      this.IgnitionModes.Clear();
      // Modes 0, 1, 2 and 4 are always offered. Code 3 appears only with fast ignition, so the
      // codes can skip 3 and must not be treated as contiguous indexes.
      this.IgnitionModes.Add(0, "Fixed");
      this.IgnitionModes.Add(1, "Variable");
      this.IgnitionModes.Add(2, "Scan");

      if (Features.FastIgnition)
      {
        this.IgnitionModes.Add(3, "Fast");
      }

      // Configurable keeps code 4 even when code 3 is absent.
      this.IgnitionModes.Add(4, "Configurable");
    }

    /// <summary>
    /// Sets up the logic registers supported by the remote device.
    /// </summary>
    protected virtual void SetupLogicRegisters()
    {
      // Setup the logic registers
      this.LogicRegisters.Clear();
      // The list is keyed by base address, so each address may appear only once. Adding a
      // duplicate key to a dictionary-style collection would throw.
      this.LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
      this.LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
      this.LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
      this.LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
      this.LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
      this.LogicRegisters.Add(0x60020000u, "User Card PLD");
      this.LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
      // The com slot registers are listed only when PIN index 5 or 6 is not '0'. For example,
      // "...00..." in those positions hides both entries, while a non-zero digit in either one
      // shows them.
      if (PIN[5] != '0' || PIN[6] != '0')
      {
        this.LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
        this.LogicRegisters.Add(0x60058000u, "Com Slot PLD");
      }
    }

    /// <summary>
    /// Sets up the latch entries supported by the remote device.
    /// </summary>
    protected virtual void SetupLatchEntries()
    {
      // Both tables are cleared first so that names from an earlier PIN do not survive when the
      // configuration is set up again. Entries are written by index, so gaps such as input 3 stay
      // unnamed.
      InputLatchEntries.Clear();
      OutputLatchEntries.Clear();

      // Each latch set is chosen by the character at PIN index 8, so this assumes PIN holds at
      // least nine characters. '2', 'G' and '9' give identical names. '3' leaves input 1 unnamed
      // and adds output 4. '8' uses a different signal set. Any other character leaves both tables
      // empty after the Clear calls above.
      if (PIN[8] == '2' || PIN[8] == 'G')
      {
        InputLatchEntries[0] = "RF_PWR_ON";
        InputLatchEntries[1] = "BIAS_PWR_REG";
        InputLatchEntries[2] = "FWD_LOAD_REG";
        InputLatchEntries[6] = "RF On Status";

        OutputLatchEntries[0] = "SETPOINT_STATUS";
        OutputLatchEntries[1] = "OVERTEMP";
        OutputLatchEntries[2] = "AC_ON";
        OutputLatchEntries[3] = "CEX_LOCK";
      }
      else if (PIN[8] == '3')
      {
        InputLatchEntries[0] = "RF_PWR_ON";
        InputLatchEntries[2] = "FWD_LOAD_REG";
        InputLatchEntries[6] = "RF On Status";

        OutputLatchEntries[0] = "SETPOINT_STATUS";
        OutputLatchEntries[1] = "OVERTEMP";
        OutputLatchEntries[2] = "AC_ON";
        OutputLatchEntries[3] = "CEX_LOCK";
        OutputLatchEntries[4] = "RF_ON_STATUS";
      }
      else if (PIN[8] == '8')
      {
        // With PIN[8] == '8', input 0 is RF_ENABLE rather than RF_PWR_ON, and input 1 is LOW_SCALE
        // rather than BIAS_PWR_REG. Only outputs 1 and 4 get names.
        InputLatchEntries[0] = "RF_ENABLE";
        InputLatchEntries[1] = "LOW_SCALE";
        InputLatchEntries[2] = "FWD_LOAD_REG";
        InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
        InputLatchEntries[5] = "FREQ_MODE_SEL";
        InputLatchEntries[6] = "RF On Status";

        OutputLatchEntries[1] = "GEN_STATUS";
        OutputLatchEntries[4] = "RF_ON_STATUS";
      }
      else if (PIN[8] == '9')
      {
        InputLatchEntries[0] = "RF_PWR_ON";
        InputLatchEntries[1] = "BIAS_PWR_REG";
        InputLatchEntries[2] = "FWD_LOAD_REG";
        InputLatchEntries[6] = "RF On Status";

        OutputLatchEntries[0] = "SETPOINT_STATUS";
        OutputLatchEntries[1] = "OVERTEMP";
        OutputLatchEntries[2] = "AC_ON";
        OutputLatchEntries[3] = "CEX_LOCK";
      }
    }

    #endregion Setup Configuration Variables

    // This is a plain auto-property, so it defaults to false until it is set.
    public bool UseTimedSnapshotForLogging
    {
      get;
      set;
    }
  }
}
