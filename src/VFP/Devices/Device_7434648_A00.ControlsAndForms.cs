/*
 * Builds the Windows Forms user interface for this device: configuration tab pages, a multi-tab
 * technical form and standalone tool forms. Every control or form is constructed with the device
 * itself, so it talks to the device through the many interfaces the class implements. Layout
 * containers take controls through AddControl with a width adjustment, and AddFlowBreakDummy is
 * called between groups that belong apart. SetupConfigurationVariables fills the control-mode,
 * logic-register and latch-name tables, using Features flags and characters of the PIN string to
 * pick entries. Each table is cleared before it is filled, so calling the setup again rebuilds it
 * rather than adding to it.
 */
namespace VFP.Devices
{
    using Forms;
    using Forms.Main;
    using Forms.Configuration;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.CEX;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.Limits;
    using Forms.Configuration.Network;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.PIN;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.RTC;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.Watchdog;
    using Forms.Main.Info;
    using Forms.Main.Input;
    using Forms.Main.Readout;
    using Forms.Technical;
    using Forms.Technical.CEX;
    using Forms.Technical.DMA;
    using Forms.Technical.PIN;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.Measurement;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Thermistor;
    using Forms.Technical.Fan;
    using Forms.Technical.UserCard;
    using Forms.AutoRun;
    using Forms.EasyButton;
    using Forms.EEPROM;
    using Forms.Logging;
    using Forms.SmithChart;
    using Forms.Monitor;
    using Forms.DataLogging;
    using Forms.SweepLog;
    using Forms.TuningLog;
    using Forms.ResetStatistics;
    using System.Windows.Forms;

    partial class Device_7434648_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        /// <summary>
        /// Stacks four half-width pulsing controls top-down. The flow break after the first two
        /// keeps mode and parameters in one group and sync delay and slave max on-time in a second.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout { FlowDirection = FlowDirection.TopDown };
            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            configurationPageFlowLayout.AddControl(pulsingModeControl, Forms.Common.WidthAdjust.HalfWidth);
            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            configurationPageFlowLayout.AddControl(pulsingParametersControl, Forms.Common.WidthAdjust.HalfWidth);
            configurationPageFlowLayout.AddFlowBreakDummy();
            SyncDelaySinglePulsingControl syncDelaySinglePulsingControl = new SyncDelaySinglePulsingControl(this);
            configurationPageFlowLayout.AddControl(syncDelaySinglePulsingControl, Forms.Common.WidthAdjust.HalfWidth);
            SlaveMaxOnTimeControl slaveMaxOnTimeControl = new SlaveMaxOnTimeControl(this);
            configurationPageFlowLayout.AddControl(slaveMaxOnTimeControl, Forms.Common.WidthAdjust.HalfWidth);
            return configurationPageFlowLayout;
        }

        /// <summary>
        /// The configuration tab gets the read-only PIN view, while the technical form's PIN tab
        /// uses the editable PINControl from GetPINTechnicalControl.
        /// </summary>
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        /// <summary>
        /// Declared virtual rather than override, so a derived device can replace this page. It
        /// shows the ramping control and the ramping memory-mode control centred, one above the
        /// other, at half width.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout { Alignment = Forms.Common.PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            SetPointRampingControl setPointRampingControl = new SetPointRampingControl(this);
            configurationPageFlowLayout.AddControl(setPointRampingControl, Forms.Common.WidthAdjust.HalfWidth);
            RampingMemoryModeControl rampingMemoryModeControl = new RampingMemoryModeControl(this);
            configurationPageFlowLayout.AddControl(rampingMemoryModeControl, Forms.Common.WidthAdjust.HalfWidth);
            return configurationPageFlowLayout;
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

        /// <summary>
        /// Flows left to right, so the configuration and status controls sit side by side, each at
        /// half width.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout configurationPageFlowLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = Forms.Common.PanelAlignment.Center };

            ArcConfigurationControl arcConfigurationControl = new ArcConfigurationControl(this);
            configurationPageFlowLayout.AddControl(arcConfigurationControl, Forms.Common.WidthAdjust.HalfWidth);
            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            configurationPageFlowLayout.AddControl(arcStatusControl, Forms.Common.WidthAdjust.HalfWidth);
            return configurationPageFlowLayout;
        }

        protected virtual Control GetRecipeTabControl()
        {
            // The recipe control is handed the edit form built by GetEditRecipeForm, which returns
            // a new EditRecipeForm on each call, so each recipe control gets its own edit form.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeForm(this);
        }

        /// <summary>
        /// Adds nine tabs unconditionally, in the order written, then at most two more that depend
        /// on feature flags. A device with neither LED nor CEX gets nine tabs, and one with both
        /// gets eleven.
        /// </summary>
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm t = new TechnicalForm();
            t.AddTab("PIN", GetPINTechnicalControl(), false);
            t.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            t.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            t.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            t.AddTab("User Card", GetUserCardTechnicalControl(), false);
            t.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            t.AddTab("DMA", GetDMATechnicalControl(), true);
            t.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            t.AddTab("Fan", GetFanTechnicalControl(), true);

            // When the LED feature is off, no LED Panel tab is created and
            // GetLEDPanelTechnicalControl is not called.
            if (Features.LED)
                t.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);

            // The CEX tab is created only when Features.CEX is set. Otherwise
            // GetCEXTechnicalControl is not called.
            if (Features.CEX)
                t.AddTab("CEX", GetCEXTechnicalControl(), false);

            return t;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        protected override Control GetCEXTechnicalControl()
        {
            // Places the phase-offset, amplitude-scale and phase-calibration controls in a centred
            // layout, each at its natural width (WidthAdjust.None).
            TechnicalPageFlowLayout tl = new TechnicalPageFlowLayout { Alignment = Forms.Common.PanelAlignment.Center };

            PhaseOffsetCalibrationControl poCorr = new PhaseOffsetCalibrationControl(this);
            tl.AddControl(poCorr, Forms.Common.WidthAdjust.None);

            OutputAmplitudeScaleFactorControl aCorr = new OutputAmplitudeScaleFactorControl(this);
            tl.AddControl(aCorr, Forms.Common.WidthAdjust.None);

            OutputPhaseCalibrationValueControl phCorr = new OutputPhaseCalibrationValueControl(this);
            tl.AddControl(phCorr, Forms.Common.WidthAdjust.None);

            return tl;
        }

        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationControl loopOp = new LoopOperationControl(this);
            // Unlike the other pages, the slider is not placed in a flow layout. The
            // loop-operation control hosts it directly and is returned as the page. DACDevice,
            // Channel and DACName are set in the initializer, before AddControl runs.
            DACSliderBaseControl vcSlider = new DACSliderBaseControl(this) { DACDevice = 1, Channel = 0, DACName = "DC Rail DAC" };

            loopOp.AddControl(vcSlider);

            return loopOp;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // Holds three onboard or user-card ADC controls, then a flow break, then the two
            // DC-section ADC controls, all at natural width.
            AutoRefreshFlowLayoutBase spiBusData = new AutoRefreshFlowLayoutBase();
            MotherboardOnboardADC6ThermistorControl mob = new MotherboardOnboardADC6ThermistorControl(this);
            spiBusData.AddControl(mob, Forms.Common.WidthAdjust.None);

            MeasurementOnboardADCControl meob = new MeasurementOnboardADCControl(this);
            spiBusData.AddControl(meob, Forms.Common.WidthAdjust.None);

            UserCardADCBasicControl ucc = new UserCardADCBasicControl(this);
            spiBusData.AddControl(ucc, Forms.Common.WidthAdjust.None);

            spiBusData.AddFlowBreakDummy();

            DCSectionADC1Control dcs = new DCSectionADC1Control(this);
            spiBusData.AddControl(dcs, Forms.Common.WidthAdjust.None);

            DCSection12CHADCControl dcs12 = new DCSection12CHADCControl(this);
            spiBusData.AddControl(dcs12, Forms.Common.WidthAdjust.None);

            return spiBusData;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout measurement = new TechnicalPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center };
            MeasurementDataControl md = new MeasurementDataControl(this);
            measurement.AddControl(md, Forms.Common.WidthAdjust.None);

            MeasurementCorrectionFactorsControl mc = new MeasurementCorrectionFactorsControl(this);
            measurement.AddControl(mc, Forms.Common.WidthAdjust.None);
            return measurement;
        }

        protected override Control GetDMATechnicalControl()
        {
            return new RegisterEditorControl(this);
        }

        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout thermistor = new TechnicalPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            // Only the coldplate water thermistor control is wrapped in an AutoRefreshGroupBase.
            // The resistance correction control is added to the page directly, below that group.
            AutoRefreshGroupBase cplateWater = new AutoRefreshGroupBase();
            ColdplateWaterThermistorControl cpw = new ColdplateWaterThermistorControl(this);
            cplateWater.AddControl(cpw);
            ThermistorResistanceCorrectionControl th = new ThermistorResistanceCorrectionControl(this);
            thermistor.AddControl(cplateWater, Forms.Common.WidthAdjust.None);
            thermistor.AddControl(th, Forms.Common.WidthAdjust.None);

            return thermistor;
        }

        protected override Control GetUserCardTechnicalControl()
        {
            // Creates three empty sub-tab pages and registers them first. Controls are added to
            // the same page objects afterwards, so they still appear on the tabs already added.
            TechnicalSubTabControl ucc = new TechnicalSubTabControl();
            AutoRefreshFlowLayoutBase latch = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase input = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase output = new AutoRefreshFlowLayoutBase();
            ucc.AddTab("Latch", latch, false);
            ucc.AddTab("Input", input, false);
            ucc.AddTab("Output", output, false);

            InputLatchDataControl ild = new InputLatchDataControl(this);
            latch.AddControl(ild, Forms.Common.WidthAdjust.HalfWidth);
            OutputLatchDataControl old = new OutputLatchDataControl(this);
            latch.AddControl(old, Forms.Common.WidthAdjust.HalfWidth);

            UserCardSetpointInputControl usi = new UserCardSetpointInputControl(this);
            input.AddControl(usi, Forms.Common.WidthAdjust.None);
            UserCardDCBiasInputControl bi = new UserCardDCBiasInputControl(this);
            input.AddControl(bi, Forms.Common.WidthAdjust.None);

            ForwardPowerDACControl fpd = new ForwardPowerDACControl(this);
            output.AddControl(fpd, Forms.Common.WidthAdjust.None);
            ReflectedPowerDACControl rpd = new ReflectedPowerDACControl(this);
            output.AddControl(rpd, Forms.Common.WidthAdjust.None);


            // Takes the ninth character of the PIN, index 8. The same character chooses the latch
            // names in SetupLatchEntries. When it is '8', the Output page has three DAC controls
            // (forward, reflected, delivered); for any other value it has only the first two.
            if (this.PIN[8] == '8')
            {
                DeliveredPowerDACControl dpd = new DeliveredPowerDACControl(this);
                output.AddControl(dpd, Forms.Common.WidthAdjust.None);
            }

            return ucc;
        }

        protected override Control GetFanTechnicalControl()
        {
            return new FanSpeed4SingleCommandControl(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is given big-endian byte order, as is the Easy Button form further
            // down.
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

        /// <summary>
        /// The data logging form is built first, then receives its internal and communication
        /// logging controls through the two setters before it is returned.
        /// </summary>
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm f = new DataLoggingForm(this);
            InternalDataLoggingControl il = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl cl = new CommunicationDataLoggingControl(this);

            f.SetInternalLogControl(il);
            f.SetCommunicationLogControl(cl);

            return f;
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
        /// <summary>
        /// Runs the three table builders in this order: logic registers, latch entries, control
        /// modes. Each one clears its own table first, so the order does not carry state from one
        /// to the next.
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupControlModes();
        }

        /// <summary>
        /// Maps control-mode byte codes to display names. Host and User are always present.
        /// DeviceNet (0x10) is added only when the DeviceNet feature is on, giving two or three
        /// entries.
        /// </summary>
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add((byte)0x02, "Host");
            ControlModes.Add((byte)0x04, "User");
            if (Features.DeviceNet)
                ControlModes.Add((byte)0x10, "DeviceNet");
        }

        /// <summary>
        /// Maps base addresses to display names for the register editor. The four motherboard FPGA
        /// ranges are always listed.
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add((uint)0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add((uint)0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add((uint)0x60040000, "Motherboard FPGA (DAC)");
            LogicRegisters.Add((uint)0x60070000, "Motherboard FPGA (DDS)");

            // The com-slot entries appear when either the sixth or the seventh PIN character is
            // not '0'. For example, "00" there gives four entries, while "01" or "10" gives six.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        /// <summary>
        /// Both latch tables are cleared before anything is assigned. Names are set only when the
        /// ninth PIN character is '5' or 'C'; any other value leaves both tables empty.
        /// </summary>
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            if (PIN[8] == '5')
            {
                // Entries are assigned through the indexer rather than added, so each index simply
                // receives its name.
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == 'C')
            {
                // In the 'C' case, input index 6 is again RF_ON, and output indices 0 to 4 hold
                // the module and network status colours plus RF_ON_STATUS, five output names
                // against three for '5'.
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        /// <summary>
        /// An auto-property with no initializer, so it is false until it is set.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
