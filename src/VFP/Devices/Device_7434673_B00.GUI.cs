/*
 * Builds the user interface for this device. Each Get...Form, Get...TabControl or
 * Get...TechnicalControl method creates a new form or layout and fills it with controls. Those
 * controls are handed the device itself, which implements the many interfaces listed on the class,
 * so they can read and write its values. Configuration pages are assembled as
 * ConfigurationPageFlowLayout panels, and GetTechnicalForm collects the technical pages into one
 * tabbed TechnicalForm. Which tabs, controls and list entries appear depends on Features flags and
 * on single characters of PIN at index 5, 6 and 8. SetupConfigurationVariables rebuilds the
 * logic-register, latch and control-mode lists from empty each time it runs.
 */
namespace VFP.Devices
{
    using System.Windows.Forms;
    using VFP.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Common;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Logging;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Technical;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Measurement;
  using VFP.Forms.Technical.PIN;
  using VFP.Forms.SweepLog;
  using VFP.Forms.TuningLog;
  using VFP.Forms.Main.Input;
  using VFP.Forms.Main.Readout;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main;

    /// <summary>
    /// includes the custom forms for each panel here
    /// </summary>
    internal partial class Device_7434673_B00 : AEDevice,
        // Main form
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo,
        IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,

        // Config form - frequency SineC Forced SteadyOutput VFPfreq TuneOffset
        // tuning parameters
        // gamma-threshold Ignition-mode
        // freq-step-down freq-step-down-rate-normal freq-step-down-rate-lowbias
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,

        // Config form - pulsing
        // Pulsing-setup-1-mode and ...-2-mode
        // Pulsing-setup-1-on-time and duty cycle and ...-2-on-time and duty cycle
        // Pulsing-setup-sync-/gate-delay and internal mode enable, also time base and max
        // max on time
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime,
        // Config form - current-limit
        IPowerLimits,
        // Config form - staircase
        ISetPointRamping,
        // Config form - staircase ramping mode selector
        IRampingMemoryMode,
        // Config form - Arc-Management Arc-Configuration
        IArcConfiguration,
        IArcStatus,
        INetwork,
        // Config form - Recipe
        IRecipe,
        // button central
        IEditRecipe,
        // Config form - Watchdog
        IWatchdog,
        // Config form - PIN [read only]
        IPINReadOnly,
        // Cex
        ICexControl,
        // auto-run
        IAutoRun,
        // Service form - PIN
        IPINEdit,
        // Service form - Performance-Monitor
        IPerformanceMonitorStatistics,
        // Service form - LED Panel
        ILEDPanel,
        // Service form - CEX - phase
        IPhaseOffsetCalibration,
        // Service form - CEX - amp
        IOutputAmplitudeScaleFactor,
        // Service form - CEX - output phase
        IOutputPhaseCalibrationValue,
        // Service form - ControlLoop - Slider
        IDACSlider,
        ILoopOperation,
        // Service form - SpiBusData - adc6 thermistors
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC1,
        IDCSection12CHADCControl,
        IMeasurementOnboardADC,
        // measurement data
        IMeasurementData,
        // Correction factors
        IMeasurementCorrectionFactors,
        // dma
        IRegisterEditor,
        // fan-speed-4
        IFanSpeed4SingleCommand,
        // thermistor
        IColdplateWaterThermistor,
        IThermistorResistanceCorrection,
        // user card latches
        IOutputLatchData,
        IInputLatchData,
        // user card dc bias input
        IUserCardDCBiasInput,
        // user card setpoint input
        IUserCardSetpointInput,

        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,

        // Two pages for serial port only devices
        ISerialPort,
        IRealTimeClock,
        // Others
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        // Data logging - internal
        IInternalLogging,
        ILoggingEvent,
        // Data logging - communication
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IResetStatistics,
        IEasyButton
    {
        // Builds the pulsing page as a top-down flow of four half-width controls. A flow-break
        // placeholder separates the mode and parameters pair from the sync-delay and max-on-time
        // pair. Each control receives this device, which implements IPulsingMode,
        // IPulsingParameters, ISyncDelaySinglePulsing and ISlaveMaxOnTime.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationPageFlowLayout resultLayout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };

            PulsingModeControl resultPulsingModeControl = new PulsingModeControl(this);
            resultLayout.AddControl(resultPulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersControl resultParametersControl = new PulsingParametersControl(this);
            resultLayout.AddControl(resultParametersControl, WidthAdjust.HalfWidth);

            // Placed after the first two controls so that the sync-delay and max-on-time controls
            // start a new run of the flow instead of continuing under the first pair.
            resultLayout.AddFlowBreakDummy();

            SyncDelaySinglePulsingControl resultSyncDelayControl = new SyncDelaySinglePulsingControl(this);
            resultLayout.AddControl(resultSyncDelayControl, WidthAdjust.HalfWidth);

            SlaveMaxOnTimeControl resultSlaveMaxOnTimeControl = new SlaveMaxOnTimeControl(this);
            resultLayout.AddControl(resultSlaveMaxOnTimeControl, WidthAdjust.HalfWidth);

            return resultLayout;
        }

        // The configuration page gets the read-only PIN control. The editable PINControl appears
        // only on the technical form, through GetPINTechnicalControl.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        // Declared virtual here rather than as an override, so a derived device can replace the
        // setpoint-ramping page. The ramping control and its memory-mode selector are stacked
        // top-down, each at half width, with centered alignment.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout resultLayout = new ConfigurationPageFlowLayout
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            SetPointRampingControl rampingControl = new SetPointRampingControl(this);
            resultLayout.AddControl(rampingControl, WidthAdjust.HalfWidth);

            RampingMemoryModeControl memoryModeControl = new RampingMemoryModeControl(this);
            resultLayout.AddControl(memoryModeControl, WidthAdjust.HalfWidth);

            return resultLayout;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Arc configuration and arc status sit side by side, because the flow runs left to right,
        // and each takes half the width.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout resultLayout = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };

            ArcConfigurationControl configurationControl = new ArcConfigurationControl(this);
            resultLayout.AddControl(configurationControl, WidthAdjust.HalfWidth);

            ArcStatusControl statusControl = new ArcStatusControl(this);
            resultLayout.AddControl(statusControl, WidthAdjust.HalfWidth);

            return resultLayout;
        }

        // Declared virtual here rather than as an override. Each call also calls
        // GetEditRecipeForm, so every RecipeControl built here is given its own newly created edit
        // form.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        // Returns a fresh EditRecipeForm on every call. No instance is cached, so callers should
        // not expect to share one form.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeForm(this);
        }

        // Assembles the technical form from nine tabs that are always present, in this order: PIN,
        // Control Loop, SPI Bus ADC Data, Measurement, User Card, Thermistor, DMA, Performance
        // Monitor and Fan. Two optional tabs follow, so the form ends up with between nine and
        // eleven tabs.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm resultForm = new TechnicalForm();
            // Some tabs are added with false as the third argument, while others rely on the
            // default of AddTab. Keep this argument when reordering or adding tabs.
            resultForm.AddTab("PIN", GetPINTechnicalControl(), false);
            resultForm.AddTab("Control Loop", GetControlLoopTechnicalControl());
            resultForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            resultForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            resultForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            resultForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            resultForm.AddTab("DMA", GetDMATechnicalControl());
            resultForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl());
            resultForm.AddTab("Fan", GetFanTechnicalControl());
            // The LED Panel and CEX tabs are added only when the matching Features flags are set.
            // With both flags off, Fan is the last tab.
            if (Features.LED)
            {
                resultForm.AddTab("LED Panel", GetLEDPanelTechnicalControl());
            }

            if (Features.CEX)
            {
                resultForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            return resultForm;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // Declared virtual here, so a derived device can choose which performance-monitor control
        // is shown. This class uses the extended-statistics variant.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Stacks the three CEX calibration controls in a centered panel: phase offset, then output
        // amplitude scale factor, then output phase. GetTechnicalForm adds this page only when
        // Features.CEX is set.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout resultPanel = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            PhaseOffsetCalibrationControl phaseCalibrationControl = new PhaseOffsetCalibrationControl(this);
            resultPanel.AddControl(phaseCalibrationControl);

            OutputAmplitudeScaleFactorControl amplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            resultPanel.AddControl(amplitudeScaleFactorControl);

            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            resultPanel.AddControl(outputPhaseCalibrationValueControl);

            return resultPanel;
        }

        // The loop-operation control serves as the container here, and the DAC slider is added
        // into it instead of being placed in a separate layout.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl loopControl = new LoopOperationControl(this);

            // The slider is fixed to channel 1 of DAC1 and labelled "DC Rail DAC". These
            // properties are set in the initializer, before the slider is added to the loop
            // control.
            DACSliderBaseControl dcBiasSlider =
                new DACSliderBaseControl(this)
                {
                    DACDevice = HardwareAPI.Devices.Dac.DAC1,
                    Channel = HardwareAPI.Devices.Dac.Channel.dacChannel_1,
                    DACName = "DC Rail DAC"
                };
            loopControl.AddControl(dcBiasSlider);

            return loopControl;
        }

        // Places the motherboard, measurement and user-card ADC controls on the first run of an
        // auto-refreshing flow layout. After a flow break, the two DC-section ADC controls follow
        // on a second run.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase resultPanel = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADC6ThermistorControl onboardAdcControl = new MotherboardOnboardADC6ThermistorControl(this);
            resultPanel.AddControl(onboardAdcControl);

            MeasurementOnboardADCControl measurementAdcControl = new MeasurementOnboardADCControl(this);
            resultPanel.AddControl(measurementAdcControl);

            UserCardADCBasicControl userCardAdcControl = new UserCardADCBasicControl(this);
            resultPanel.AddControl(userCardAdcControl);

            // Keeps the two DC-section ADC controls together, apart from the three onboard and
            // user-card ADC controls above.
            resultPanel.AddFlowBreakDummy();

            DCSectionADC1Control adc1 = new DCSectionADC1Control(this);
            resultPanel.AddControl(adc1);

            DCSection12CHADCControl adc2 = new DCSection12CHADCControl(this);
            resultPanel.AddControl(adc2);

            return resultPanel;
        }

        // Shows measurement data next to its correction factors in one centered technical panel.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout resultPanel = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            resultPanel.AddControl(measurementDataControl);

            MeasurementCorrectionFactorsControl correctionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            resultPanel.AddControl(correctionFactorsControl);

            return resultPanel;
        }

        protected override Control GetDMATechnicalControl()
        {
            return new RegisterEditorControl(this);
        }

        // Only the coldplate water thermistor control sits inside the auto-refresh group. The
        // resistance-correction control is added to the outer top-down layout as a sibling below
        // that group, outside it.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout surroundingControl = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };
            // The group is created empty, filled with the thermistor readout, and only then added
            // to the outer layout below.
            AutoRefreshGroupBase resultPanel = new AutoRefreshGroupBase();

            ColdplateWaterThermistorControl coldplateThermistorControl = new ColdplateWaterThermistorControl(this);
            resultPanel.AddControl(coldplateThermistorControl);

            ThermistorResistanceCorrectionControl resistanceCorrectionControl = new ThermistorResistanceCorrectionControl(this);

            // The order of these two calls decides the order on screen in the top-down layout: the
            // auto-refresh group comes first, then the correction control.
            surroundingControl.AddControl(resultPanel);
            surroundingControl.AddControl(resistanceCorrectionControl);
            return surroundingControl;
        }

        // Builds a sub-tabbed page with Latch, Input and Output tabs. Each tab holds its own
        // auto-refreshing flow layout.
        protected override Control GetUserCardTechnicalControl()
        {
            TechnicalSubTabControl resultControl = new TechnicalSubTabControl();

            AutoRefreshFlowLayoutBase latchPanel = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase inputPanel = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase outputPanel = new AutoRefreshFlowLayoutBase();

            // The panels are attached as tabs while still empty and are filled afterwards. The
            // controls added below still show up because they are added to the same panel objects.
            resultControl.AddTab("Latch", latchPanel, false);
            resultControl.AddTab("Input", inputPanel, false);
            resultControl.AddTab("Output", outputPanel, false);

            // latch
            InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
            latchPanel.AddControl(inputLatchDataControl, WidthAdjust.HalfWidth);

            OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
            latchPanel.AddControl(outputLatchDataControl, WidthAdjust.HalfWidth);

            // input
            UserCardSetpointInputControl setpointControl = new UserCardSetpointInputControl(this);
            inputPanel.AddControl(setpointControl);

            UserCardDCBiasInputControl dcBiasControl = new UserCardDCBiasInputControl(this);
            inputPanel.AddControl(dcBiasControl);

            // output
            ForwardPowerDACControl forwardPowerDACControl = new ForwardPowerDACControl(this);
            outputPanel.AddControl(forwardPowerDACControl);

            ReflectedPowerDACControl reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            outputPanel.AddControl(reflectedPowerDACControl);

            // The delivered-power DAC control is added only when PIN character 8 is '8'; otherwise
            // the Output tab shows just the forward and reflected controls. SetupLatchEntries
            // reads the same character and has no case for '8', so with '8' the latch lists stay
            // empty while this control is shown.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                outputPanel.AddControl(deliveredPowerDACControl);
            }

            return resultControl;
        }

        protected override Control GetFanTechnicalControl()
        {
            return new FanSpeed4SingleCommandControl(this);
        }

        // The EEPROM form, like the Easy Button form, is given big-endian byte order.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50, 0);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The data-logging form is created first, and then its internal and communication logging
        // controls are attached through separate setters. Both controls are handed this device,
        // which implements IInternalLogging and ICommunicationLogging.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm resultForm = new DataLoggingForm(this);
            InternalDataLoggingControl dataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);

            resultForm.SetInternalLogControl(dataLoggingControl);
            resultForm.SetCommunicationLogControl(communicationDataLoggingControl);

            return resultForm;
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetTuningLogForm()
        {
            return new TuningLogForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }

        // Runs in a fixed order: logic registers first, then latch entries, then control modes.
        // The first two both read characters of PIN.
        protected override void SetupConfigurationVariables()
        {
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupControlModes();
        }

        // Host (key 2) and User (key 4) are always present. DeviceNet (key 16) is added only when
        // Features.DeviceNet is set, giving two or three modes in total.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call rebuilds the list rather than adding to entries
            // from an earlier run.
            ControlModes.Clear();
            ControlModes.Add(2, "Host");
            ControlModes.Add(4, "User");

            if (Features.DeviceNet)
            {
                ControlModes.Add(16, "DeviceNet");
            }
        }

        // Fills the register-editor address list with the four motherboard FPGA blocks. The two
        // com-slot blocks are added when PIN allows, giving four or six entries.
        protected virtual void SetupLogicRegisters()
        {
            // Cleared first so that repeated setup does not keep entries from an earlier run or
            // from a different PIN.
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");

            // The com-slot entries are left out only when both characters are '0'. For example,
            // "00" at indices 5 and 6 gives four entries, while "10" or "01" gives six.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        // Both latch lists are cleared and then filled according to PIN character 8. Only '5' and
        // 'C' have cases; any other value leaves both lists empty.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // With '5', input index 6 is named and output indices 0 to 2 are named. With 'C',
            // input index 6 is named and output indices 0 to 4 are named. Indices not assigned
            // stay absent.
            switch (PIN[8])
            {
                case '5':
                    InputLatchEntries[6] = "RF_ON";
                    OutputLatchEntries[0] = "FAULT";
                    OutputLatchEntries[1] = "RF_ON_STATUS";
                    OutputLatchEntries[2] = "OVERTEMP";
                    break;

                case 'C':
                    InputLatchEntries[6] = "RF_ON";
                    OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                    OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                    OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                    OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                    OutputLatchEntries[4] = "RF_ON_STATUS";
                    break;
            }
        }

        // Auto-property with a public setter. It is false until something sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
