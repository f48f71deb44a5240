/*
 * Builds the views for this device model. Each Get...Control and Get...Form method constructs a
 * new control or form and passes the device itself as `this`, so the view works through the
 * interfaces listed on the class. GetTechnicalForm puts the technical tabs together by calling the
 * individual technical-control builders in a fixed order, adding the LED and CEX tabs only when
 * the matching Features flags are true. Characters of PIN decide part of the content: PIN[8]
 * selects the user-card latch names and whether a delivered-power DAC panel appears, and
 * PIN[5]/PIN[6] decide whether the Com Slot registers are listed. SetupConfigurationVariables
 * refills LogicRegisters and both latch tables, clearing each one first.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.EasyButton;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
    internal partial class Device_7432011_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, 
                                        ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, 
                                        IExternalReadbackBias, IUnitInfo, IFenneRo, 
                                        IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard,
                                        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
                                        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing,
                                        IPowerLimits, 
                                        ISetPointRamping, 
                                        IArcConfigurationMinusGamma, IArcStatusMinusCumulative,
                                        INetworkBasic, 
                                        IWatchdog,
                                        IPINReadOnly,
                                        IAutoRun,
                                        IPINEdit, 
                                        IPerformanceMonitorStatistics,
                                        ILEDPanelMinusCalibration,
                                        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                                        IPhaseOffsetCalibration,
                                        ILoopOperationSendOnlyRFBiasDrive, IDACSlider,
                                        IMotherboardOnboardADC, IUserCardADC, 
                                        IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC,
                                        IMeasurementData, IMeasurementCorrectionFactors,
                                        IRegisterEditor,
                                        IThermistorDCRFColdplateHeatedAmbient, 
                                        IThermistorDeltaTemperature, IThermistorResistanceCorrection,
                                        IOutputLatchData, IInputLatchData, 
                                        IUserCardSetpointInput, IUserCardDCBiasInput, 
                                        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                        ISerialPort,
                                        ICexSimple, IRealTimeClock, 
                                        IEEPROMDigitalSignature, IEEPROM, ILogging, 
                                        ISmithChart, IMonitor, IDataLogging,
                                        IInternalLogging, ILoggingEvent, ICommunicationLogging, 
                                        ISweepLog,
                                        ITuningLog,
                                        IEasyButton
    {
        #region Control Buildup Methods
        // Declared virtual rather than override, so a device class derived from this one can
        // replace the setpoint ramping tab. Each call returns a new SetPointRampingControl bound
        // to this device through ISetPointRamping.
        protected virtual Control GetSetpointRampingTabControl()
        {
            SetPointRampingControl setpointRampingControl = new SetPointRampingControl(this);
            return setpointRampingControl;
        }

        // Returns a new serial port tab bound to this device. The control works through the
        // ISerialPort interface that the class declares.
        protected override Control GetSerialPortTabControl()
        {
            SerialPortControl serialPortControl = new SerialPortControl(this);
            return serialPortControl;
        }

        // Uses the simple CEX control variant, which matches the ICexSimple interface on the
        // class. A second call creates a second, separate control instance.
        protected override Control GetCexTabControl()
        {
            CexSimpleControl cexSimpleControl = new CexSimpleControl(this);
            return cexSimpleControl;
        }

        // Returns a real-time clock tab that works through IRealTimeClock on this device.
        protected override Control GetRTCTabControl()
        {
            RTCControl rtcControl = new RTCControl(this);
            return rtcControl;
        }

        // Lays the arc configuration and arc status panels side by side. Each panel is added at
        // HalfWidth, the flow runs left to right, and the pair is centered. The add order sets
        // their order in the flow, so configuration comes before status.
        protected override Control GetArcManagementTabControl()
        {
            // A fresh layout is created on every call, so the returned control owns its two child
            // panels.
            ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout();
            control.FlowDirection = FlowDirection.LeftToRight;
            control.Alignment = Common.PanelAlignment.Center;
            ArcConfigurationMinusGammaControl arcConfigurationMinusGammaControl = new ArcConfigurationMinusGammaControl(this);
            control.AddControl(arcConfigurationMinusGammaControl, Common.WidthAdjust.HalfWidth);
            ArcStatusMinusCumulativeControl arcStatusControll = new ArcStatusMinusCumulativeControl(this);
            control.AddControl(arcStatusControll, Common.WidthAdjust.HalfWidth);
            return control;
        }

        // Assembles the technical form by calling each technical builder while the tab is added.
        // Tabs go in the order of the AddTab calls, starting with PIN, Control Loop and SPI Bus
        // ADC Data. LED Panel is inserted only when Features.LED is true, and CEX is added last
        // only when Features.CEX is true. With both flags false the form has eight tabs; with both
        // true it has ten.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();
            // The builder runs before AddTab, so every tab control already exists when the form is
            // returned.
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            // The explicit == true comparison means a tab is added only when the flag evaluates
            // exactly to true.
            if (Features.LED == true)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if (Features.CEX == true)
            {
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }
            return technicalForm;
        }

        // Returns the PIN technical view, which works through IPINReadOnly and IPINEdit on this
        // device.
        protected override Control GetPINTechnicalControl()
        {
            PINControl pinControl = new PINControl(this);
            return pinControl;
        }

        // Declared virtual, so a derived device can supply a different statistics view. This one
        // uses the extended statistics control.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl performanceMonitorStatisticsControl = new PerformanceMonitorExtendedStatisticsControl(this);
            return performanceMonitorStatisticsControl;
        }

        // Uses the LED panel control without the calibration section. It is only reached from
        // GetTechnicalForm when Features.LED is true.
        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControlMinusCalibration ledPanelControl = new LEDPanelControlMinusCalibration(this);
            return ledPanelControl;
        }    

        // Centers the DC voltage offset and DC current offset calibration panels in one technical
        // page. Both use WidthAdjust.None and appear in the order they are added: voltage first,
        // then current.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();
            control.Alignment = Common.PanelAlignment.Center;
            DCVoltageOffsetCalibrationControl dCVoltageOffsetCalibrationControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl dCCurrentOffsetCalibrationControl = new DCCurrentOffsetCalibrationControl(this);
            control.AddControl(dCVoltageOffsetCalibrationControl, Common.WidthAdjust.None);
            control.AddControl(dCCurrentOffsetCalibrationControl, Common.WidthAdjust.None);
            return control;
        }

        // The CEX technical page holds a single centered phase offset calibration panel. It is
        // built only when Features.CEX is true.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();
            control.Alignment = Common.PanelAlignment.Center;
            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            control.AddControl(phaseOffsetCalibrationControl, Common.WidthAdjust.None);
            return control;
        }

        // Builds the control loop page and attaches two DAC sliders to it. Each slider's
        // properties are set before AddControl, so the slider is fully configured when the page
        // receives it.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationSendOnlyRFBiasDriveControl control = new LoopOperationSendOnlyRFBiasDriveControl(this);
            DACSliderBaseControl dacSlider = new DACSliderBaseControl(this);
            // First slider: DACDevice 0, Channel 1, labelled "RF Bias DAC", with an invert label
            // of "Inverter 1".
            dacSlider.DACDevice = 0;
            dacSlider.Channel = 1;
            dacSlider.InvertLabel = "Inverter 1";
            dacSlider.DACName = "RF Bias DAC";
            control.AddControl(dacSlider);
            // Second slider: DACDevice 1, Channel 0, labelled "DC Rail DAC". InvertLabel is not
            // assigned here, so it keeps the control's default.
            DACSliderBaseControl dacSlider2 = new DACSliderBaseControl(this);
            dacSlider2.DACDevice = 1;
            dacSlider2.Channel = 0;
            dacSlider2.DACName = "DC Rail DAC";
            control.AddControl(dacSlider2);
            return control;
        }

        // Groups the SPI bus ADC readouts under one auto-refresh layout. The first group is the
        // motherboard onboard ADC, the measurement onboard ADC and the user card ADC. The second
        // group is DC section ADC1 and ADC2.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase autoRefreshControl = new AutoRefreshFlowLayoutBase();
            MotherboardOnboardADC1Control motherboardOnboardADC1Control = new MotherboardOnboardADC1Control(this);
            autoRefreshControl.AddControl(motherboardOnboardADC1Control, Common.WidthAdjust.None);
            MeasurementOnboardADCControl measurementOnboardADCControl = new MeasurementOnboardADCControl(this);
            autoRefreshControl.AddControl(measurementOnboardADCControl, Common.WidthAdjust.None);
            UserCardADCBasicControl userCardADC1Control = new UserCardADCBasicControl(this);
            autoRefreshControl.AddControl(userCardADC1Control, Common.WidthAdjust.None);
            // The flow break dummy sits between the two groups, so the two DC section panels
            // follow after it instead of continuing the first run.
            autoRefreshControl.AddFlowBreakDummy();
            DCSectionADC1Control dCSectionADC1Control = new DCSectionADC1Control(this);
            autoRefreshControl.AddControl(dCSectionADC1Control, Common.WidthAdjust.None);
            DCSectionADC2Control dCSectionADC2Control = new DCSectionADC2Control(this);
            autoRefreshControl.AddControl(dCSectionADC2Control, Common.WidthAdjust.None);
            return autoRefreshControl;
        }

        // Puts the measurement data panel and the correction factors panel on one centered page,
        // data first. Both panels use WidthAdjust.None.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();
            control.Alignment = Common.PanelAlignment.Center;
            MeasurementDataControl measurementDataControl = new MeasurementDataControl(this);
            control.AddControl(measurementDataControl, Common.WidthAdjust.None);
            MeasurementCorrectionFactorsControl measurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            control.AddControl(measurementCorrectionFactors, Common.WidthAdjust.None);
            return control;
        }

        // The DMA tab is a register editor bound to this device through IRegisterEditor. Its
        // address list comes from LogicRegisters, which SetupLogicRegisters fills.
        protected override Control GetDMATechnicalControl()
        {
            RegisterEditorControl dmaControl = new RegisterEditorControl(this);
            return dmaControl;
        }

        // Stacks the thermistor panels top-down on a centered page. Only the temperature readout
        // panel is wrapped in an AutoRefreshGroupBase. The resistance and delta-temperature
        // correction panels are added to the page directly, below that group.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout control = new TechnicalPageFlowLayout();
            control.Alignment = Common.PanelAlignment.Center;
            control.FlowDirection = FlowDirection.TopDown;
            AutoRefreshGroupBase autoRefreshGroupBase = new AutoRefreshGroupBase();
            ThermistorDCRFColdplateHeatedAmbientControl thermistorDCRFColdplateHeatedAmbientControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
            autoRefreshGroupBase.AddControl(thermistorDCRFColdplateHeatedAmbientControl);
            ThermistorResistanceCorrectionControl thermistorResistanceCorrectionControl = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl thermistorDeltaTemperatureCorrectionControl = new ThermistorDeltaTemperatureCorrectionControl(this);
            // The add order fixes the vertical order: auto-refresh group, then resistance
            // correction, then delta-temperature correction.
            control.AddControl(autoRefreshGroupBase, Common.WidthAdjust.None);
            control.AddControl(thermistorResistanceCorrectionControl, Common.WidthAdjust.None);
            control.AddControl(thermistorDeltaTemperatureCorrectionControl, Common.WidthAdjust.None);
            return control;
        }

        // Builds a three-tab sub-tab control: Latch, Input and Output. Each tab holds its own
        // auto-refresh flow layout. The layouts are attached as tabs while still empty and filled
        // afterwards through the same references.
        protected override Control GetUserCardTechnicalControl()
        {
            TechnicalSubTabControl subtabControl = new TechnicalSubTabControl();

            AutoRefreshFlowLayoutBase latchControl = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase inputControl = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase outputControl = new AutoRefreshFlowLayoutBase();

            subtabControl.AddTab("Latch", latchControl, false);
            subtabControl.AddTab("Input", inputControl, false);
            subtabControl.AddTab("Output", outputControl, false);

            // The Latch tab shows the input and output latch panels at HalfWidth each, so they
            // share one row. Their labels come from InputLatchEntries and OutputLatchEntries,
            // which SetupLatchEntries fills.
            InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
            latchControl.AddControl(inputLatchDataControl, Common.WidthAdjust.HalfWidth);
            OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
            latchControl.AddControl(outputLatchDataControl, Common.WidthAdjust.HalfWidth);

            UserCardSetpointInputControl userCardSetpointInputControl = new UserCardSetpointInputControl(this);
            inputControl.AddControl(userCardSetpointInputControl, Common.WidthAdjust.None);
            UserCardDCBiasInputControl userCardDCBiasInputControl = new UserCardDCBiasInputControl(this);
            inputControl.AddControl(userCardDCBiasInputControl, Common.WidthAdjust.None);

            // The Output tab always gets the forward and reflected power DAC panels.
            ForwardPowerDACControl forwardPowerDACControl = new ForwardPowerDACControl(this);
            outputControl.AddControl(forwardPowerDACControl, Common.WidthAdjust.None);
            ReflectedPowerDACControl reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            outputControl.AddControl(reflectedPowerDACControl, Common.WidthAdjust.None);
            // The delivered power DAC panel is added only when PIN[8] is '8', the same variant
            // whose latch names SetupLatchEntries sets in its '8' branch. For any other character
            // the Output tab holds two panels.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                outputControl.AddControl(deliveredPowerDACControl, Common.WidthAdjust.None);
            }
            return subtabControl;
        }
        #endregion

        #region Form Buildup Methods
        protected override Forms.ElvoZo GetEEPROMForm()
        {
            // Returns the EEPROM editor with Endian.Big. The Easy Button form below uses the same
            // byte order.
            EEPROMForm eepromForm = new EEPROMForm(this, Endian.Big);
            return eepromForm;
        }

        // Each form builder below returns a new form bound to this device. Every call produces a
        // separate instance.
        protected override Forms.ElvoZo GetLoggingForm()
        {
            LoggingForm loggingForm = new LoggingForm(this);
            return loggingForm;
        }

        protected override Forms.ElvoZo GetSmithChartForm()
        {
            // Passes the constants 50d and 0d to the Smith chart form along with the device.
            SmithChartForm smithChartForm = new SmithChartForm(this, 50d, 0d);
            return smithChartForm;
        }

        protected override Forms.ElvoZo GetMonitorForm()
        {
            MonitorForm monitorForm = new MonitorForm(this);
            return monitorForm;
        }

        // Creates the data logging form and two log controls, then hands the controls to the form
        // through its setters before returning it. The internal control works through
        // IInternalLogging, and the communication control works through ICommunicationLogging.
        protected override Forms.ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl internalLogControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);

            dataLoggingForm.SetInternalLogControl(internalLogControl);
            dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);
            return dataLoggingForm;
        }

        protected override Forms.ElvoZo GetSweepLogForm()
        {
            SweepLogForm sweepLogForm = new SweepLogForm(this);
            return sweepLogForm;
        }

        protected override Forms.ElvoZo GetTuningLogForm()
        {
            TuningLogForm tuningLogForm = new TuningLogForm(this);
            return tuningLogForm;
        }

        protected override Forms.ElvoZo GetAutoRunForm()
        {
            AutoRunForm autoRunForm = new AutoRunForm(this);
            return autoRunForm;
        }

        protected override Forms.ElvoZo GetEasyButtonForm()
        {
            // Passes Endian.Big, the same byte order used for the EEPROM form.
            EasyButtonForm easyButtonForm = new EasyButtonForm(this, Endian.Big);
            return easyButtonForm;
        }
        #endregion

        #region Configuration Format Support
        // Refreshes the configuration tables in a fixed order: logic registers first, then latch
        // names. Both steps clear their tables, so calling this again replaces the earlier
        // contents instead of adding to them.
        protected override void SetupConfigurationVariables()
        {
            SetupLogicRegisters();
            SetupLatchEntries();
        }

        // Rebuilds the address-to-name list that the register editor uses. Five base addresses are
        // always listed. The two Com Slot entries are added only when PIN[5] or PIN[6] is not '0'.
        // Example: PIN[5]='0' and PIN[6]='1' gives 7 entries, while both '0' gives 5.
        protected virtual void SetupLogicRegisters()
        {
            // Clearing first means a repeat call never leaves stale Com Slot entries from an
            // earlier PIN.
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000u, "Measurement PLD");
            LogicRegisters.Add(0x60020000u, "User Card PLD");
            LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
            if (PIN[5] != '0' || PIN[6] != '0') 
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        // Fills the latch bit names by the character at PIN[8]. Both tables are cleared first, so
        // a PIN[8] outside '2', '3', '8' and '9' leaves both empty. In each handled case the input
        // table gets all eight indices 0–7. The output table gets only some of them: '2' gives
        // 3–7, '3' gives 2–7, '8' gives 3, 5, 6 and 7, and '9' gives 3–7.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Variant '2': output indices 3–7 repeat the input names at the same indices, and
            // indices 0–2 are left without output names.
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

        // Auto-property with no backing logic, so it reads false until some caller sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
