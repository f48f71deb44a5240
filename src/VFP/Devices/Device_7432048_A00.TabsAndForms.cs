/*
 * Builds the user interface pieces for one device class: configuration tab controls, a technical
 * form whose tabs each hold panels bound to this device, the other standalone forms, and the
 * lookup tables of logic registers and latch names. Every control and form is constructed with
 * this device instance, which is how the many interfaces declared on the class reach the panels.
 * Several choices depend on the device's PIN. The character at index 8 selects the latch names and
 * whether a delivered power DAC panel appears, and the characters at indexes 5 and 6 decide
 * whether two com slot register entries are listed. Features.LED decides whether the LED panel tab
 * exists.
 */
using System;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7432048_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep, IPulsingModeMinimal, IPulsingParametersMinusPulseArc, ISyncDelaySinglePulsingMinimal, IPulsingOutputMinimal, IPowerLimits, ISetPointRamping, IArcStatusMinusCumulative, INetworkBasic, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        #region Configuration Tabs
        /// <summary>
        /// Declared virtual rather than override, so a derived device can supply a different
        /// setpoint ramping panel.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            return new SetPointRampingControl(this);
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        /// <summary>
        /// The arc status panel is not returned directly like the serial port and clock panels; it
        /// is placed in a centered left-to-right configuration page at half width.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout page = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };
            ArcStatusMinusCumulativeControl arcc = new ArcStatusMinusCumulativeControl(this);
            page.AddControl(arcc, WidthAdjust.HalfWidth);

            return page;
        }

        #endregion

        #region Technical Tabs
        /// <summary>
        /// Tabs are added in a fixed sequence, and each helper builds a fresh control, so every
        /// call yields a new form with its own panel instances rather than reusing earlier ones.
        /// </summary>
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm f = new TechnicalForm();

            f.AddTab("PIN", GetPINTechnicalControl(), false);
            f.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            f.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            f.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            f.AddTab("User Card", GetUserCardTechnicalControl(), false);
            f.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            f.AddTab("DMA", GetDMATechnicalControl(), true);
            f.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);

            // Without the LED feature this tab is skipped entirely, so DC Section is added
            // straight after Performance Monitor.
            if (Features.LED)
            {
                f.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }

            f.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            return f;
        }

        protected override Control GetPINTechnicalControl()
        {
            PINControl pin = new PINControl(this);

            return pin;
        }

        /// <summary>
        /// Virtual so a derived device can substitute another statistics panel; this class returns
        /// the extended statistics variant.
        /// </summary>
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl pms = new PerformanceMonitorExtendedStatisticsControl(this);

            return pms;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControlMinusCalibration lpa = new LEDPanelControlMinusCalibration(this);

            return lpa;
        }

        /// <summary>
        /// Both calibration panels share one centered page at natural width, with voltage offset
        /// added before current offset.
        /// </summary>
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout page = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            DCVoltageOffsetCalibrationControl v = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl c = new DCCurrentOffsetCalibrationControl(this);
            
            page.AddControl(v, WidthAdjust.None);
            page.AddControl(c, WidthAdjust.None);

            return page;
        }

        /// <summary>
        /// The loop operation control acts as the container for the two DAC sliders, which are
        /// added to it in the order built below.
        /// </summary>
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationSendOnlyRFBiasDriveControl loop = new LoopOperationSendOnlyRFBiasDriveControl(this);

            // The first slider addresses DAC device 0 on channel 1 and is the only one given an
            // inverter label.
            DACSliderBaseControl dac0 = new DACSliderBaseControl(this);
            dac0.DACDevice = 0;
            dac0.Channel = 1;
            dac0.InvertLabel = "Inverter 1";
            dac0.DACName = "RF Bias DAC";
            loop.AddControl(dac0);

            // The second slider addresses DAC device 1 on channel 0; no InvertLabel is set, so it
            // keeps the slider's own default.
            DACSliderBaseControl dac1 = new DACSliderBaseControl(this);
            dac1.DACDevice = 1;
            dac1.Channel = 0;
            dac1.DACName = "DC Rail DAC";
            loop.AddControl(dac1);
            
            return loop;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The motherboard, measurement and user card ADC panels are added first, in that
            // order, all at natural width.
            AutoRefreshFlowLayoutBase flow = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADC1Control madc = new MotherboardOnboardADC1Control(this);
            flow.AddControl(madc, WidthAdjust.None);

            MeasurementOnboardADCControl monadc = new MeasurementOnboardADCControl(this);
            flow.AddControl(monadc, WidthAdjust.None);

            UserCardADCBasicControl ucard = new UserCardADCBasicControl(this);
            flow.AddControl(ucard, WidthAdjust.None);

            // The dummy element sits between the board ADC panels and the two DC section ADC
            // panels, so the DC section panels come after a break in the flow instead of
            // continuing the same run.
            flow.AddFlowBreakDummy();

            DCSectionADC1Control dc1 = new DCSectionADC1Control(this);
            flow.AddControl(dc1, WidthAdjust.None);

            DCSectionADC2Control dc2 = new DCSectionADC2Control(this);
            flow.AddControl(dc2, WidthAdjust.None);

            return flow;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout page = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            // Measurement data is added before the correction factors, so it comes first in the
            // centered page.
            MeasurementDataControl mdc = new MeasurementDataControl(this);
            page.AddControl(mdc, WidthAdjust.None);

            MeasurementCorrectionFactorsControl cfc = new MeasurementCorrectionFactorsControl(this);
            page.AddControl(cfc, WidthAdjust.None);

            return page;
        }

        protected override Control GetDMATechnicalControl()
        {
            RegisterEditorControl reg = new RegisterEditorControl(this);

            return reg;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            // A top-down flow stacks the three thermistor panels. Only the temperature readout is
            // wrapped in an AutoRefreshGroupBase; the two correction panels are added to the page
            // directly.
            TechnicalPageFlowLayout page = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };

            AutoRefreshGroupBase tempgroup = new AutoRefreshGroupBase();
            ThermistorDCRFColdplateHeatedAmbientControl temp = new ThermistorDCRFColdplateHeatedAmbientControl(this);
            tempgroup.AddControl(temp);

            ThermistorResistanceCorrectionControl corr = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl delta = new ThermistorDeltaTemperatureCorrectionControl(this);

            page.AddControl(tempgroup, WidthAdjust.None);
            page.AddControl(corr, WidthAdjust.None);
            page.AddControl(delta, WidthAdjust.None);

            return page;
        }

        protected override Control GetUserCardTechnicalControl()
        {
            // The three sub-tab layouts are registered before they are filled; AddTab receives the
            // layout objects themselves, so controls added to them afterwards end up in tabs that
            // are already registered.
            TechnicalSubTabControl subtabs = new TechnicalSubTabControl();

            AutoRefreshFlowLayoutBase latch = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase input = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase output = new AutoRefreshFlowLayoutBase();

            subtabs.AddTab("Latch", latch, false);
            subtabs.AddTab("Input", input, false);
            subtabs.AddTab("Output", output, false);

            InputLatchDataControl lin = new InputLatchDataControl(this);
            // The input and output latch panels share the Latch sub-tab, each taking half width.
            latch.AddControl(lin, WidthAdjust.HalfWidth);

            OutputLatchDataControl lout = new OutputLatchDataControl(this);
            latch.AddControl(lout, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl setp = new UserCardSetpointInputControl(this);
            input.AddControl(setp, WidthAdjust.None);

            UserCardDCBiasInputControl dcb = new UserCardDCBiasInputControl(this);
            input.AddControl(dcb, WidthAdjust.None);

            // Forward and reflected power DAC panels are added for every PIN.
            ForwardPowerDACControl fpdac = new ForwardPowerDACControl(this);
            output.AddControl(fpdac, WidthAdjust.None);

            ReflectedPowerDACControl rpdac = new ReflectedPowerDACControl(this);
            output.AddControl(rpdac, WidthAdjust.None);

            // The delivered power DAC panel is added only when the PIN character at index 8 is
            // '8', the same value that selects the third latch naming set in SetupLatchEntries.
            // For any other value the Output sub-tab holds just the forward and reflected power
            // DAC panels.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl dpdac = new DeliveredPowerDACControl(this);
                output.AddControl(dpdac, WidthAdjust.None);
            }

            return subtabs;
        }
        #endregion

        #region Other Forms
        protected override ElvoZo GetEEPROMForm()
        {
            // Big-endian byte order is passed explicitly here, and the easy button form below
            // receives the same order.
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

        protected override ElvoZo GetDataLoggingForm()
        {
            // The data logging form receives its internal and communication log panels through
            // setters after construction; both panels are built against this device.
            DataLoggingForm f = new DataLoggingForm(this);

            InternalDataLoggingControl internalLogging = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationLogging = new CommunicationDataLoggingControl(this);

            f.SetInternalLogControl(internalLogging);
            f.SetCommunicationLogControl(communicationLogging);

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

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }
        #endregion

        #region Variable Lists
        /// <summary>
        /// Registers are set up before latch entries. Both steps read PIN, so PIN has to be
        /// available before this runs, and each step clears its own tables first, so a repeated
        /// call rebuilds them instead of adding to them.
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            SetupLogicRegisters();
            SetupLatchEntries();
        }

        protected override void SetupLogicRegisters()
        {
            // The five base entries are added for every PIN; each pairs a 32-bit address key with
            // the display name for that logic device.
            LogicRegisters.Clear();
            LogicRegisters.Add((UInt32)0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add((UInt32)0x60060000, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add((UInt32)0x60070000, "Measurement PLD");
            LogicRegisters.Add((UInt32)0x60020000, "User Card PLD");
            LogicRegisters.Add((UInt32)0xF0000000, "CPU Module FPGA");

            // The com slot FPGA and PLD entries are added when either PIN character at index 5 or
            // 6 differs from '0'. For example, '0' at index 5 and '1' at index 6 gives seven
            // entries, while '0' at both gives five.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add((UInt32)0x60050000, "Com Slot FPGA");
                LogicRegisters.Add((UInt32)0x60058000, "Com Slot PLD");
            }
        }

        protected override void SetupLatchEntries()
        {
            // Both tables are emptied first, so a PIN character at index 8 other than '2', '3',
            // '8' or '9' matches no branch and leaves both tables without any names.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Each branch names all eight input positions, 0 to 7. Output names are given only for
            // positions 3 to 7 in most branches; the '3' branch also names position 2, and the '8'
            // branch leaves out position 4, so the remaining output positions stay unnamed.
            if (PIN[8] == '2')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[3] = "HALO_OFF";
                InputLatchEntries[4] = "SETPOINT_STATUS";
                InputLatchEntries[5] = "OVERTEMP";
                InputLatchEntries[6] = "AC_ON";
                InputLatchEntries[7] = "CEX_LOCK";

                OutputLatchEntries[3] = "HALO_OFF";
                OutputLatchEntries[4] = "SETPOINT_STATUS";
                OutputLatchEntries[5] = "OVERTEMP";
                OutputLatchEntries[6] = "AC_ON";
                OutputLatchEntries[7] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // This set differs from the '2' set only at input position 1, where RF_ON_STATUS
                // replaces BIAS_PWR_REG, and in also naming output position 2.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "RF_ON_STATUS";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[3] = "HALO_OFF";
                InputLatchEntries[4] = "SETPOINT_STATUS";
                InputLatchEntries[5] = "OVERTEMP";
                InputLatchEntries[6] = "AC_ON";
                InputLatchEntries[7] = "CEX_LOCK";

                OutputLatchEntries[2] = "RF_ON_STATUS";
                OutputLatchEntries[3] = "HALO_OFF";
                OutputLatchEntries[4] = "SETPOINT_STATUS";
                OutputLatchEntries[5] = "OVERTEMP";
                OutputLatchEntries[6] = "AC_ON";
                OutputLatchEntries[7] = "CEX_LOCK";
            }
            else if (PIN[8] == '8')
            {
                // This set replaces several inputs, for example PULSE_OUTPUT_SEL at 4 and
                // GEN_STATUS at 5, and its outputs at 5 to 7 repeat those new input names rather
                // than the ones used by the other sets.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "LOW_SCALE_DIS";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[3] = "HALO_OFF";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "GEN_STATUS";
                InputLatchEntries[6] = "RF_ON_STATUS";
                InputLatchEntries[7] = "SPARE";

                OutputLatchEntries[3] = "HALO_OFF";
                OutputLatchEntries[5] = "GEN_STATUS";
                OutputLatchEntries[6] = "RF_ON_STATUS";
                OutputLatchEntries[7] = "SPARE";
            }
            else if (PIN[8] == '9')
            {
                // This set names position 0 RF_PWR_OFF instead of RF_PWR_ON and puts RF_ON_STATUS
                // at position 7 where the '2' and '3' sets have CEX_LOCK; output position 7
                // follows that change.
                InputLatchEntries[0] = "RF_PWR_OFF";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[3] = "HALO_OFF";
                InputLatchEntries[4] = "SETPOINT_STATUS";
                InputLatchEntries[5] = "OVERTEMP";
                InputLatchEntries[6] = "AC_ON";
                InputLatchEntries[7] = "RF_ON_STATUS";

                OutputLatchEntries[3] = "HALO_OFF";
                OutputLatchEntries[4] = "SETPOINT_STATUS";
                OutputLatchEntries[5] = "OVERTEMP";
                OutputLatchEntries[6] = "AC_ON";
                OutputLatchEntries[7] = "RF_ON_STATUS";
            }
        }
        #endregion

        /// <summary>
        /// Auto-property that starts as false until a caller sets it.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
