/*
 * Builds the Windows Forms controls and forms that make up this device's configuration tabs,
 * technical pages and tool windows. Each Get method creates new controls and passes this device to
 * them as the object they work through, using the many interfaces the class declares. Composite
 * pages are assembled by adding child controls, in display order, to a flow layout, a sub-tab
 * control or the technical form. Some content depends on device state: the LED Panel and CEX
 * technical tabs follow feature flags, and the User Card output page adds a delivered power DAC
 * only for one PIN character. The EEPROM and easy button forms are both built with big-endian byte
 * order.
 */
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration;
using VFP.Forms.Main;
using VFP.Forms.Technical.CEX;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434652_B00 : IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo,
        IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits,
        ISetPointRamping, IRampingMemoryMode,
        IArcConfiguration, IArcStatus,
        INetwork,
        IRecipe, IEditRecipe,
        IWatchdog,
        IPINReadOnly,
        ICexControl,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanel,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IRegisterEditor,
        IFanSpeed4SingleCommand,
        IColdplateWaterThermistor, IThermistorResistanceCorrection,
        IOutputLatchData, IInputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLog, ITuningLog, IResetStatistics, IEasyButton
        {

        // Builds the pulsing page as two groups of half-width controls in a top-down flow. The
        // mode and parameter controls form the first group, and the sync delay and slave max
        // on-time controls form the second.
        protected override System.Windows.Forms.Control GetPulsingTabControl()
        {
            var panel = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
            
            var pulsingMode = new PulsingModeControl(this);
            panel.AddControl(pulsingMode, Forms.Common.WidthAdjust.HalfWidth);
            var pulsingParameter = new PulsingParametersControl(this);
            panel.AddControl(pulsingParameter, Forms.Common.WidthAdjust.HalfWidth);
            // The flow-break dummy makes the sync delay and slave max on-time pair start a new run
            // of the flow instead of continuing the first pair's run.
            panel.AddFlowBreakDummy();

            var syncDelaySinglePulsing = new SyncDelaySinglePulsingControl(this);
            panel.AddControl(syncDelaySinglePulsing, Forms.Common.WidthAdjust.HalfWidth);
            var slaveMaxOnTime = new SlaveMaxOnTimeControl(this);
            panel.AddControl(slaveMaxOnTime, Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        // The configuration tab only shows the PIN read-only. The technical form gets its own PIN
        // tab from GetPINTechnicalControl, which builds a different control.
        protected override System.Windows.Forms.Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        // Declared virtual rather than override, so a derived device can supply its own page. The
        // centered top-down layout puts the ramping control above the ramping memory mode control,
        // both at half width.
        protected virtual System.Windows.Forms.Control GetSetpointRampingTabControl()
        {
            var panel = new ConfigurationPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center, FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            var setpointRamping = new SetPointRampingControl(this);
            panel.AddControl(setpointRamping, Forms.Common.WidthAdjust.HalfWidth);
            var rampingMemoryMode = new RampingMemoryModeControl(this);
            panel.AddControl(rampingMemoryMode, Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        protected override System.Windows.Forms.Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected override System.Windows.Forms.Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        protected override System.Windows.Forms.Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        protected override System.Windows.Forms.Control GetArcManagementTabControl()
        {
            // A centered left-to-right flow places the arc configuration and arc status halves
            // side by side.
            var panel = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight, Alignment = Forms.Common.PanelAlignment.Center };

            var arcConfiguration = new ArcConfigurationControl(this);
            panel.AddControl(arcConfiguration, Forms.Common.WidthAdjust.HalfWidth);
            var arcStatus = new ArcStatusControl(this);
            panel.AddControl(arcStatus, Forms.Common.WidthAdjust.HalfWidth);

            return panel;
        }

        protected virtual System.Windows.Forms.Control GetRecipeTabControl()
        {
            // GetEditRecipeForm is called here, so every call to this method also creates a new
            // edit form and hands it to the recipe control.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override Forms.ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeForm(this);
        }

        // Tabs appear in the order they are added. Nine are always present, and LED Panel and CEX
        // are appended at the end only when their feature flags are set. A unit with both flags
        // therefore shows eleven tabs, and one with neither shows nine.
        protected override Forms.ElvoZo GetTechnicalForm()
        {
            var form = new TechnicalForm();
            form.AddTab("PIN", this.GetPINTechnicalControl());
            form.AddTab("Control Loop", this.GetControlLoopTechnicalControl());
            form.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl());
            form.AddTab("Measurement", this.GetMeasurementTechnicalControl());
            form.AddTab("User Card", this.GetUserCardTechnicalControl());
            form.AddTab("Thermistor", this.GetThermistorTechnicalControl());
            form.AddTab("DMA", this.GetDMATechnicalControl());
            form.AddTab("Performance Monitor", this.GetPerformanceMonitorStatisticsTechnicalControl());
            form.AddTab("Fan", this.GetFanTechnicalControl());
            if (Features.LED)
            {
                form.AddTab("LED Panel", this.GetLEDPanelTechnicalControl());
            }
            if (Features.CEX)
            {
                form.AddTab("CEX", this.GetCEXTechnicalControl());
            }
            return form;
        }

        protected override System.Windows.Forms.Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // The performance monitor tab uses the extended statistics control, which is bound to this
        // device through the statistics interface it declares.
        protected virtual System.Windows.Forms.Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override System.Windows.Forms.Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Stacks the three CEX calibration controls (phase offset, amplitude scale factor and
        // phase calibration value) in a centered technical layout. WidthAdjust.None leaves each
        // control at its own width.
        protected override System.Windows.Forms.Control GetCEXTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center };
            
            var phaseOffsetCalibration = new PhaseOffsetCalibrationControl(this);
            panel.AddControl(phaseOffsetCalibration, Forms.Common.WidthAdjust.None);
            var outputAmplitudeScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            panel.AddControl(outputAmplitudeScaleFactor, Forms.Common.WidthAdjust.None);
            var outputPhaseCalibrationValue = new OutputPhaseCalibrationValueControl(this);
            panel.AddControl(outputPhaseCalibrationValue, Forms.Common.WidthAdjust.None);

            return panel;
        }

        // The loop operation control holds exactly one DAC slider, bound to DAC device 1, channel
        // 0, and labelled DC Rail DAC. All three properties are set before AddControl passes the
        // slider to the loop control.
        protected override System.Windows.Forms.Control GetControlLoopTechnicalControl()
        {
            var loopOperation = new LoopOperationControl(this);

            var dacDCRail = new DACSliderBaseControl(this);
            dacDCRail.DACDevice = 1;
            dacDCRail.Channel = 0;
            dacDCRail.DACName = "DC Rail DAC";
            loopOperation.AddControl(dacDCRail);

            return loopOperation;
        }

        protected override System.Windows.Forms.Control GetSPIBusDataTechnicalControl()
        {
            // An auto-refreshing layout holds every ADC view on this page.
            var flowLayout = new AutoRefreshFlowLayoutBase();
            var motherAdc = new MotherboardOnboardADC6ThermistorControl(this);
            flowLayout.AddControl(motherAdc, Forms.Common.WidthAdjust.None);
            var measurementADC = new MeasurementOnboardADCControl(this);
            flowLayout.AddControl(measurementADC, Forms.Common.WidthAdjust.None);
            var userCardADC = new UserCardADCBasicControl(this);
            flowLayout.AddControl(userCardADC, Forms.Common.WidthAdjust.None);
            // The motherboard, measurement and user card ADC views form the first run. After the
            // break, the two DC section ADC views start a second run.
            flowLayout.AddFlowBreakDummy();
            var dcSectionADC1 = new DCSectionADC1Control(this);
            flowLayout.AddControl(dcSectionADC1, Forms.Common.WidthAdjust.None);
            var dc12chADC = new DCSection12CHADCControl(this);
            flowLayout.AddControl(dc12chADC, Forms.Common.WidthAdjust.None);

            return flowLayout;
        }

        protected override System.Windows.Forms.Control GetMeasurementTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center };

            var measurementData = new MeasurementDataControl(this);
            panel.AddControl(measurementData, Forms.Common.WidthAdjust.None);
            var measurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(measurementCorrectionFactors, Forms.Common.WidthAdjust.None);

            return panel;

        }

        // The DMA tab is a register editor bound to this device. No separate DMA-specific control
        // is built for it.
        protected override System.Windows.Forms.Control GetDMATechnicalControl()
        {
            return new RegisterEditorControl(this);
        }

        // Only the coldplate water thermistor view sits inside the auto-refresh group. The
        // resistance correction control is added to the panel directly after the group, so it is
        // outside that group.
        protected override System.Windows.Forms.Control GetThermistorTechnicalControl()
        {
            var panel = new TechnicalPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center, FlowDirection = System.Windows.Forms.FlowDirection.TopDown};
            
            var autoRefreshGroupBase = new AutoRefreshGroupBase();
            var waterThermistor = new ColdplateWaterThermistorControl(this);
            autoRefreshGroupBase.AddControl(waterThermistor);
            
            var resistanceCorrection = new ThermistorResistanceCorrectionControl(this);
            panel.AddControl(autoRefreshGroupBase, Forms.Common.WidthAdjust.None);
            panel.AddControl(resistanceCorrection, Forms.Common.WidthAdjust.None);
            return panel;
        }

        protected override System.Windows.Forms.Control GetUserCardTechnicalControl()
        {
            // Builds one sub-tab control with three pages: Latch, Input and Output. Each page is
            // an auto-refresh layout that is registered first and filled with controls afterwards.
            var control = new TechnicalSubTabControl();
            var inputLatchPanel = new AutoRefreshFlowLayoutBase();
            var inputPanel = new AutoRefreshFlowLayoutBase();
            var outputPanel = new AutoRefreshFlowLayoutBase();

            control.AddTab("Latch", inputLatchPanel, false);
            control.AddTab("Input", inputPanel, false);
            control.AddTab("Output", outputPanel, false);

            var inputLatchControl = new InputLatchDataControl(this);
            // The input and output latch views share the Latch page, each at half width, so they
            // sit side by side.
            inputLatchPanel.AddControl(inputLatchControl, Forms.Common.WidthAdjust.HalfWidth);
            var outputLatchControl = new OutputLatchDataControl(this);
            inputLatchPanel.AddControl(outputLatchControl, Forms.Common.WidthAdjust.HalfWidth);
            
            var setpointControl = new UserCardSetpointInputControl(this);
            // The Input page shows the user card setpoint and DC bias inputs at their natural
            // widths.
            inputPanel.AddControl(setpointControl, Forms.Common.WidthAdjust.None);
            var dcBiasControl = new UserCardDCBiasInputControl(this);
            inputPanel.AddControl(dcBiasControl, Forms.Common.WidthAdjust.None);

            var forwardPowerDAC = new ForwardPowerDACControl(this);
            outputPanel.AddControl(forwardPowerDAC, Forms.Common.WidthAdjust.None);
            var reflectedPowerDAC = new ReflectedPowerDACControl(this);
            outputPanel.AddControl(reflectedPowerDAC, Forms.Common.WidthAdjust.None);
            // The delivered power DAC view is added only when the PIN character at index 8 is '8'.
            // Otherwise the Output page shows just the forward and reflected power DACs.
            // SetupLatchEntries only names latches for '5' and 'C' at that index, so with '8' both
            // latch tables stay empty.
            if (PIN[8] == '8')
            {
                var deliveredPowerDAC = new DeliveredPowerDACControl(this);
                outputPanel.AddControl(deliveredPowerDAC, Forms.Common.WidthAdjust.None);
            }

            return control;
        }

        protected override System.Windows.Forms.Control GetFanTechnicalControl()
        {
            return new FanSpeed4SingleCommandControl(this);
        }

        protected override Forms.ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is built with big-endian byte order, the same order
            // GetEasyButtonForm passes to its form.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override Forms.ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override Forms.ElvoZo GetSmithChartForm()
        {
            // The Smith chart form receives this device plus the fixed arguments 50 and 0.
            return new SmithChartForm(this, 50, 0);
        }

        protected override Forms.ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        protected override Forms.ElvoZo GetDataLoggingForm()
        {
            // The data logging form is created first. It then receives one internal and one
            // communication log control through its two setters, and each of those controls is
            // bound to this device.
            var form = new DataLoggingForm(this);

            var internalLoggingControl = new InternalDataLoggingControl(this);
            var communicationLoggingControl = new CommunicationDataLoggingControl(this);
            form.SetInternalLogControl(internalLoggingControl);
            form.SetCommunicationLogControl(communicationLoggingControl);

            return form;
        }

        protected override Forms.ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override Forms.ElvoZo GetTuningLogForm()
        {
            return new TuningLogForm(this);
        }

        // The auto run, reset statistics, sweep log and tuning log forms each take only this
        // device, so all of their behaviour comes from the interfaces this class declares.
        protected override Forms.ElvoZo GetAutoRunForm()
        {
            return new AutoRunForm(this);
        }

        protected override Forms.ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override Forms.ElvoZo GetEasyButtonForm()
        {
            // The easy button form gets big-endian byte order, matching the EEPROM form.
            return new EasyButtonForm(this, Endian.Big);
        }
    }
}
