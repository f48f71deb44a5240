/*
 * Builds the user interface for this device and the lookup tables it uses. Each technical tab and
 * each auxiliary form is created from `this`, so every panel reads and writes through the same
 * device object and the many interfaces it implements. `GetTechnicalForm` puts the tabs together
 * in a fixed order, calling one builder method per tab. Several steps depend on single characters
 * of `PIN`: positions 5 and 6 decide whether two extra logic registers are added, and position 8
 * picks the latch names and decides whether a delivered-power DAC panel appears.
 * `SetupConfigurationVariables` fills the logic-register table first and then the latch tables.
 */
using VFP.Forms;
using VFP.Forms.Common;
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
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using System.Windows.Forms;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7432038_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
                                   IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear,
                                   IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep, IPulsingModeMinimal, IPulsingParametersMinimal, IPulsingOutputMinimal, IPowerLimits, ISetPointRamping, IWatchdog, INetworkBasic, IPINReadOnly, IAutoRun,
                                   IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                                   ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
                                   IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, 
                                   ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor,
                                   IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        // Builds a new form on every call, and each tab's content comes from its own builder, so a
        // derived class can replace one tab by overriding that builder alone. Tabs appear in the
        // order they are added, with DC Section always last.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();

            // The third argument to `AddTab` is true for Control Loop, DMA, Performance Monitor,
            // LED Panel and DC Section, and false for the rest.
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            // When `Features.LED` is false, the LED Panel tab is left out and the remaining tabs
            // keep their relative order, so DC Section moves up by one position.
            if (Features.LED == true)
            {
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            return technicalForm;
        }

        protected override Control GetPINTechnicalControl()
        {
            PINControl pinControl = new PINControl(this);
            return pinControl;
        }

        // This method is declared virtual here rather than overriding a base member, so it is a
        // new hook that device classes derived from this one can replace.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl perfMonControl = new PerformanceMonitorExtendedStatisticsControl(this);
            return perfMonControl;
        }

        // Uses the LED panel variant without calibration, which matches the
        // `ILEDPanelMinusCalibration` interface this class implements.
        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControlMinusCalibration ledPanelControl = new LEDPanelControlMinusCalibration(this);
            return ledPanelControl;
        }

        // The voltage and current offset calibration panels sit side by side in one centred flow
        // layout, voltage first, and neither is resized.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout dcSectionFlowLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            DCVoltageOffsetCalibrationControl dcVoltageOffsetCalibrationControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl dcCurrentOffsetCalibrationControl = new DCCurrentOffsetCalibrationControl(this);
            dcSectionFlowLayout.AddControl(dcVoltageOffsetCalibrationControl, WidthAdjust.None);
            dcSectionFlowLayout.AddControl(dcCurrentOffsetCalibrationControl, WidthAdjust.None);
            return dcSectionFlowLayout;
        }

        // The loop control is itself the container, so the two DAC sliders are added straight into
        // it, with the RF bias slider before the DC rail slider.
        protected override Control GetControlLoopTechnicalControl()
        {
            LoopOperationSendOnlyRFBiasDriveControl controlLoopFlowLayout = new LoopOperationSendOnlyRFBiasDriveControl(this);

            // Each slider is bound to a DAC by its `DACDevice` and `Channel` values, which must be
            // set before the slider is added.
            DACSliderBaseControl rfBiasDACSliderControl = new DACSliderBaseControl(this);
            rfBiasDACSliderControl.DACDevice = 0;  // RF-Bias DAC
            rfBiasDACSliderControl.Channel = 1;  // Ch = 1
            rfBiasDACSliderControl.InvertLabel = "Inverter 1";
            rfBiasDACSliderControl.DACName = "RF Bias DAC";
            controlLoopFlowLayout.AddControl(rfBiasDACSliderControl);

            // `InvertLabel` is not set on this slider, so it keeps whatever default the control
            // has, unlike the RF bias slider.
            DACSliderBaseControl dcRailDACSliderControl = new DACSliderBaseControl(this);
            dcRailDACSliderControl.DACDevice = 1;  // DC Rail DAC
            dcRailDACSliderControl.Channel = 0;  // Ch = 0
            dcRailDACSliderControl.DACName = "DC Rail DAC";
            controlLoopFlowLayout.AddControl(dcRailDACSliderControl);
            return controlLoopFlowLayout;
        }

        // The five ADC panels share one layout, and none of them is resized.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase spiBusFlowLayout = new AutoRefreshFlowLayoutBase();
            
            MotherboardOnboardADC1Control motherboardOnboardADCControl = new MotherboardOnboardADC1Control(this);
            spiBusFlowLayout.AddControl(motherboardOnboardADCControl, WidthAdjust.None);

            MeasurementOnboardADCControl measurementOnboardADCControl = new MeasurementOnboardADCControl(this);
            spiBusFlowLayout.AddControl(measurementOnboardADCControl, WidthAdjust.None);

            UserCardADCBasicControl userCardADCBasicControl = new UserCardADCBasicControl(this);
            spiBusFlowLayout.AddControl(userCardADCBasicControl, WidthAdjust.None);

            // Forces a row break, so the motherboard, measurement and user card ADC panels form
            // one row and the two DC section ADC panels start a new row.
            spiBusFlowLayout.AddFlowBreakDummy();

            DCSectionADC1Control dcSectionADC1Control = new DCSectionADC1Control(this);
            spiBusFlowLayout.AddControl(dcSectionADC1Control, WidthAdjust.None);

            DCSectionADC2Control dcSectionADC2Control = new DCSectionADC2Control(this);
            spiBusFlowLayout.AddControl(dcSectionADC2Control, WidthAdjust.None);

            return spiBusFlowLayout;
        }

        // Places measurement data before its correction factors in a centred layout.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout measurementFlowLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementControl = new MeasurementDataControl(this);
            measurementFlowLayout.AddControl(measurementControl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            measurementFlowLayout.AddControl(measurementCorrectionFactorsControl, WidthAdjust.None);
            
            return measurementFlowLayout;
        }

        // The DMA tab is the general register editor bound to this device, backed by the
        // `IRegisterEditor` implementation.
        protected override Control GetDMATechnicalControl()
        {
            RegisterEditorControl dmaControl = new RegisterEditorControl(this);
            return dmaControl;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            // `FlowDirection.TopDown` stacks the three panels vertically instead of side by side.
            TechnicalPageFlowLayout thermistorLayout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };

            // Only the thermistor readings panel is wrapped in an `AutoRefreshGroupBase`; the two
            // correction panels are added to the layout directly.
            AutoRefreshGroupBase thermistorDCRFColdplateHeatedAmbientGroup = new AutoRefreshGroupBase();
            ThermistorDCRFColdplateHeatedAmbientControl thermistorDataControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
            thermistorDCRFColdplateHeatedAmbientGroup.AddControl(thermistorDataControl);
            
            ThermistorResistanceCorrectionControl tempResCorrControl = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl tempDelCorrControl = new ThermistorDeltaTemperatureCorrectionControl(this);
            
            thermistorLayout.AddControl(thermistorDCRFColdplateHeatedAmbientGroup, WidthAdjust.None);
            thermistorLayout.AddControl(tempResCorrControl, WidthAdjust.None);
            thermistorLayout.AddControl(tempDelCorrControl, WidthAdjust.None);
  
            return thermistorLayout;
        }

        // Builds three sub-tabs, Latch, Input and Output, each holding one flow layout.
        protected override Control GetUserCardTechnicalControl()
        {
            TechnicalSubTabControl subtabControl = new TechnicalSubTabControl();

            // The layouts are registered as tabs before they are filled, which works because each
            // tab keeps a reference to the same layout object that later receives the panels.
            AutoRefreshFlowLayoutBase latchTabFlowLayout = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase inputTabFlowLayout = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase outputTabFlowLayout = new AutoRefreshFlowLayoutBase();
            subtabControl.AddTab("Latch", latchTabFlowLayout, false);
            subtabControl.AddTab("Input", inputTabFlowLayout, false);
            subtabControl.AddTab("Output", outputTabFlowLayout, false);

            InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
            // The latch panels are added with `WidthAdjust.HalfWidth`, unlike every other panel on
            // this page, which uses `WidthAdjust.None`.
            latchTabFlowLayout.AddControl(inputLatchDataControl, WidthAdjust.HalfWidth);

            OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
            latchTabFlowLayout.AddControl(outputLatchDataControl, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl userCardSetpointInputControl = new UserCardSetpointInputControl(this);
            inputTabFlowLayout.AddControl(userCardSetpointInputControl, WidthAdjust.None);
            UserCardDCBiasInputControl userCardDCBiasInputControl = new UserCardDCBiasInputControl(this);
            inputTabFlowLayout.AddControl(userCardDCBiasInputControl, WidthAdjust.None);
            
            // The forward and reflected power DAC panels are added for every PIN.
            ForwardPowerDACControl fwdPwrDACControl = new ForwardPowerDACControl(this);
            outputTabFlowLayout.AddControl(fwdPwrDACControl, WidthAdjust.None);
            ReflectedPowerDACControl rflPwrDACControl = new ReflectedPowerDACControl(this);
            outputTabFlowLayout.AddControl(rflPwrDACControl, WidthAdjust.None);

            // Reads the character at index 8 of `PIN`, the same position that chooses the latch
            // names in `SetupLatchEntries`. For example, a PIN whose ninth character is '8' gets
            // three output DAC panels, and any other value gets only the forward and reflected
            // panels.
            if (PIN[8] == '8') // 600W generator
            {
                DeliveredPowerDACControl delPwrDACControl = new DeliveredPowerDACControl(this);
                outputTabFlowLayout.AddControl(delPwrDACControl, WidthAdjust.None);
            }

            return subtabControl;
        }

        // The EEPROM form is created with `Endian.Big`, matching the byte order passed to the Easy
        // Button form.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }
        
        // Passes the device together with the values 50d and 0d to the Smith chart form.
        protected override ElvoZo GetSmithChartForm()
        {
            return new SmithChartForm(this, 50d, 0d);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The data-logging form is created first, and then separate internal and communication
        // logging controls, each bound to this device, are attached through their setters.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
            dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);
            return dataLoggingForm;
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

        // The Easy Button form uses the same `Endian.Big` setting as the EEPROM form.
        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }

        // Both steps read `PIN`, so it must already hold this unit's value when this runs. Logic
        // registers are set up before latch entries.
        protected override void SetupConfigurationVariables()
        {
            SetupLogicRegisters();
            SetupLatchEntries();
        }

        // Maps register base addresses to display names. The table is cleared first, so calling
        // this again rebuilds it instead of adding the same addresses a second time.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            // The five board and module entries are added for every PIN.
            LogicRegisters.Add(0x60010000U, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60060000U, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000U, "Measurement PLD");
            LogicRegisters.Add(0x60020000U, "User Card PLD");
            LogicRegisters.Add(0xF0000000U, "CPU Module FPGA");
            // The two Com Slot entries are added when either index 5 or index 6 of `PIN` is not
            // '0'. For example, '0' at index 5 and '1' at index 6 gives seven entries, and '0' at
            // both positions gives five.
            if (PIN[5] != '0' || PIN[6] != '0') // not 0-##-0-00-000
            {
                LogicRegisters.Add(0x60050000U, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000U, "Com Slot PLD");
            }
        }

        // Fills the input and output latch bit-name tables from `PIN[8]`, keyed by bit index 0 to
        // 7. Both tables are cleared first, so values from an earlier PIN do not remain.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Only '2', '3', '8' and '9' are handled, and there is no default branch, so any other
            // character leaves both tables empty.
            switch (PIN[8])
            {
                // Every case names all eight input bits but only some output bits. Here output
                // bits 0 to 2 have no name, and only bits 3 to 7 are filled.
                case '2':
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
                    break;
                // Like case '2', except input bit 1 is `RF_ON_STATUS` and output bit 2 is also
                // named, so output bits 2 to 7 are filled.
                case '3':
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
                    break;
                // The same character that adds the delivered-power DAC panel. Output names are set
                // only for bits 3, 5, 6 and 7, so bit 4 is left unnamed even though input bit 4
                // has a name.
                case '8':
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
                    break;
                // Input bit 0 is `RF_PWR_OFF` here rather than `RF_PWR_ON`, and bit 7 is
                // `RF_ON_STATUS` in place of `CEX_LOCK`. Output bits 3 to 7 are filled.
                case '9':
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
                    break;
            }
        }

        #region Custom - VFP.Forms.DataLogging.IDataLogging

        // An auto-property that starts as false and is not set anywhere in this class. It is
        // grouped under the `IDataLogging` member region.
        public bool UseTimedSnapshotForLogging { get; set; }

        #endregion
    }
}
