/*
 * Builds this device's technical pages, auxiliary forms and configuration tables by putting
 * together shared controls from the VFP form libraries; most controls and forms get this device
 * instance as their data source. Layout choices depend on the Features flags (two inverters,
 * DeviceNet, EtherCAT, fast ignition) and on the characters at positions 5, 6 and 8 of PIN.
 * SetupConfigurationVariables fills the mode, register, latch, thermistor and ignition tables, and
 * each helper clears its table first, so a repeat call starts from empty rather than adding to
 * earlier entries. Each Get override builds new instances when called.
 */
using System;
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
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434753_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
        IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep,
        IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays,
        IFastIgnitionTuning, IFastIgnition, IReflectedPowerTimer, IControlLoopGain, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRamping, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog,
        IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor, IDCSectionFPGA,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
        IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IAutoStabilityExtended, IAutoStability,
        IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition,
        IStatisticsSamplePulseMask, IStatisticsSampleParams, ISweepLog, ITuningLog, IEasyButton
    {
        #region Technical page creation

        // Chooses the page wrapper by inverter count: the dual-inverter case uses the
        // secondary-loop control, and the single case uses the drive control. Both fill their
        // wrapper with an RF bias slider on DAC device 0 channel 1 and a DC rail slider on DAC
        // device 1 channel 0. Only the dual case also drives channel 2.
        protected override Control GetControlLoopTechnicalControl()
        {
            if (Features.TwoInverters)
            {
                LoopOperationRFBiasSecondaryControl secondaryControl = new LoopOperationRFBiasSecondaryControl(this);

                // The double-lock slider covers channels 1 and 2 of the same DAC device, one per
                // inverter, which is why it takes both a Channel2 and a second label.
                DACSliderDoubleLockControl rfBiasSlider = new DACSliderDoubleLockControl(this);
                rfBiasSlider.DACDevice = 0;
                rfBiasSlider.Channel = 1;
                rfBiasSlider.Channel2 = 2;
                rfBiasSlider.InvertLabel = "Inverter 1";
                rfBiasSlider.Invert2Label = "Inverter 2";
                rfBiasSlider.DACName = "RF Bias DAC";
                secondaryControl.AddControl(rfBiasSlider);

                // Uses the same DAC device and channel as the DC rail slider in the
                // single-inverter branch, so the rail address does not depend on the inverter
                // count.
                DACSliderBaseControl dcRailSlider = new DACSliderBaseControl(this);
                dcRailSlider.DACDevice = 1;
                dcRailSlider.Channel = 0;
                dcRailSlider.DACName = "DC Rail DAC";
                secondaryControl.AddControl(dcRailSlider);

                return secondaryControl;
            }

            // Reached only when TwoInverters is false, because the branch above always returns.
            LoopOperationRFBiasDriveControl driveControl = new LoopOperationRFBiasDriveControl(this);

            // A plain base slider is enough here because only inverter 1 exists; it keeps the same
            // RF bias device, channel and labels as the first half of the dual slider.
            DACSliderBaseControl biasSlider = new DACSliderBaseControl(this);
            biasSlider.DACDevice = 0;
            biasSlider.Channel = 1;
            biasSlider.InvertLabel = "Inverter 1";
            biasSlider.DACName = "RF Bias DAC";
            driveControl.AddControl(biasSlider);

            DACSliderBaseControl railSlider = new DACSliderBaseControl(this);
            railSlider.DACDevice = 1;
            railSlider.Channel = 0;
            railSlider.DACName = "DC Rail DAC";
            driveControl.AddControl(railSlider);

            return driveControl;
        }

        // Shows the SPI bus ADC panels. Motherboard and RFC board ADCs are added first, and the
        // DC-section pair after them depends on the inverter count.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase layout = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl motherboardControl = new HFMotherboardOnboardADCControl(this);
            layout.AddControl(motherboardControl, WidthAdjust.None);
            RFCBoardADCControl rfcBoardControl = new RFCBoardADCControl(this);
            layout.AddControl(rfcBoardControl, WidthAdjust.None);
            // Placed between the board-level ADC panels and the DC-section panels so the two
            // groups are split in the flow.
            layout.AddFlowBreakDummy();

            // Both branches add exactly two DC-section panels, ADC1 then ADC2. Only the control
            // types differ, choosing the dual-inverter versions when Features.TwoInverters is set.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl adc1Control = new DCSectionADC1DualInverterControl(this);
                layout.AddControl(adc1Control, WidthAdjust.None);
                DCSectionADC2DualInverterControl adc2Control = new DCSectionADC2DualInverterControl(this);
                layout.AddControl(adc2Control, WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control adc1Control = new DCSectionADC1Control(this);
                layout.AddControl(adc1Control, WidthAdjust.None);
                DCSectionADC2Control adc2Control = new DCSectionADC2Control(this);
                layout.AddControl(adc2Control, WidthAdjust.None);
            }

            return layout;
        }

        // Centers two side-by-side panels: the live measurement data and the correction factors
        // applied to it.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            MeasurementDataControl dataControl = new MeasurementDataControl(this);
            layout.AddControl(dataControl, WidthAdjust.None);
            MeasurementCorrectionFactorsControl correctionControl = new MeasurementCorrectionFactorsControl(this);
            layout.AddControl(correctionControl, WidthAdjust.None);
            return layout;
        }

        // The masked-faults page is a single control with no wrapper layout.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        // The DMA page is served by the register editor control alone.
        protected override Control GetDMATechnicalControl()
        {
            return new RegisterEditorControl(this);
        }

        // Builds a top-down page: first a group with thermistor readings and air flow, then the
        // resistance and delta-temperature correction panels. Those two panels are the same for
        // one or two inverters.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout layout = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            // The group collects the controls that vary with inverter count, so the rest of the
            // page does not depend on Features.TwoInverters.
            AutoRefreshGroupBase group = new AutoRefreshGroupBase();

            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl thermistorControl = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                group.AddControl(thermistorControl);
                AirFlowCFMDualInverterControl airFlowControl = new AirFlowCFMDualInverterControl(this);
                group.AddControl(airFlowControl);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl thermistorControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                group.AddControl(thermistorControl);
                AirFlowCFMControl airFlowControl = new AirFlowCFMControl(this);
                group.AddControl(airFlowControl);
            }

            ThermistorResistanceCorrectionControl resistanceControl = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl deltaTemperatureControl = new ThermistorDeltaTemperatureCorrectionControl(this);
            // Adding the group first puts it at the top; with FlowDirection.TopDown the two
            // correction panels then stack below it in this order.
            layout.AddControl(group, WidthAdjust.None);
            layout.AddControl(resistanceControl, WidthAdjust.None);
            layout.AddControl(deltaTemperatureControl, WidthAdjust.None);
            return layout;
        }

        // Lays out the user card page in three sections: two half-width latch panels side by side,
        // full-width analog input panels, and full-width DAC output panels.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl userCardControl = new UserCardBaseControl(this);

            InputLatchDataControl inputLatchControl = new InputLatchDataControl(this);
            userCardControl.AddLatchedControl(inputLatchControl, WidthAdjust.HalfWidth);
            OutputLatchDataControl outputLatchControl = new OutputLatchDataControl(this);
            userCardControl.AddLatchedControl(outputLatchControl, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl setpointInputControl = new UserCardSetpointInputControl(this);
            userCardControl.AddInputControl(setpointInputControl, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl dcBiasInputControl = new UserCardDCBiasInputControl(this);
            userCardControl.AddInputControl(dcBiasInputControl, WidthAdjust.FullWidth);

            ForwardPowerDACControl forwardPowerControl = new ForwardPowerDACControl(this);
            userCardControl.AddOutputControl(forwardPowerControl, WidthAdjust.FullWidth);
            ReflectedPowerDACControl reflectedPowerControl = new ReflectedPowerDACControl(this);
            userCardControl.AddOutputControl(reflectedPowerControl, WidthAdjust.FullWidth);

            // The delivered power DAC output is added only for PIN variant '8'. It is the same PIN
            // character that selects the '8' latch map in SetupLatchEntries, which has its own
            // RF_ENABLE and LOW_SCALE inputs. Every other variant gets only the forward and
            // reflected DAC outputs.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPowerControl = new DeliveredPowerDACControl(this);
                userCardControl.AddOutputControl(deliveredPowerControl, WidthAdjust.FullWidth);
            }

            return userCardControl;
        }

        #endregion

        #region Device creation methods

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // The EEPROM form is given big-endian byte order, the same as the easy-button form further
        // down, so both use one byte order for this device.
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
            return new SmithChartForm(this, 50d, 0d);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        // The data logging form is built empty; its two log panels, internal and communication,
        // are attached before it is returned, so callers get the form fully set up.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            form.SetInternalLogControl(internalDataLoggingControl);
            form.SetCommunicationLogControl(communicationDataLoggingControl);
            return form;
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
            // Uses Endian.Big to match the EEPROM form above.
            return new EasyButtonForm(this, Endian.Big);
        }

        // Unlike the other forms, the statistics form does not get the device directly; it only
        // gets the display control and the percent-mode pulse-mask acquisition control, each built
        // on this device.
        protected override ElvoZo GetStatisticsForm()
        {
            return new StatisticsForm(new StatisticsDisplayControl(this), new StatisticsSamplePulseMaskAcquisitionPercentModeControl(this));
        }

        #endregion

        #region Configuration variables

        // Runs the five table builders. In this class each one touches only its own tables, so the
        // call order does not change the result. Each is virtual, and a derived device can replace
        // one table without touching the others.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupThermistors();
            SetupIgnitionModes();
        }

        // User and Host are always offered. DeviceNet and EtherCAT are added only when their
        // feature flags are set, so a unit with both flags ends up with four modes and a unit with
        // neither has two.
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add(4, "User");
            ControlModes.Add(2, "Host");
            if (Features.DeviceNet)
            {
                ControlModes.Add(16, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(32, "EtherCAT");
            }
        }

        // Keys 0 to 2 are always present; key 3 is added only with Features.FastIgnition, so the
        // key range is 0 to 2 or 0 to 3 with no gaps.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }
        }

        // Maps register base addresses to display names. The five motherboard, user-card and CPU
        // entries are always present.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000u, "User Card PLD");
            LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
            // The two Com Slot entries are left out only when PIN characters 5 and 6 are both '0'.
            // For example, "00" gives five entries, while "10" or "01" gives seven.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        // Builds the per-bit labels for the user card input and output latches from PIN character
        // 8. Entries are set by bit index after both tables are cleared, so any bit not named in
        // the chosen branch is missing from the table rather than blank.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Variants '2' and 'G' share one map, and '9' below repeats it exactly: inputs 0, 1, 2
            // and 6, and outputs 0 to 3.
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
                // Each matched branch returns at once, so at most one map is applied. Any PIN
                // character not listed here leaves both tables empty.
                return;
            }

            // Same as the '2' map except that input 1 (BIAS_PWR_REG) is not set and output 4 gains
            // RF_ON_STATUS.
            if (PIN[8] == '3')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
                return;
            }

            // This variant uses a different input set, with RF_ENABLE in place of RF_PWR_ON and
            // extra select lines on bits 4 and 5, and sets only outputs 1 and 4.
            if (PIN[8] == '8')
            {
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
                return;
            }

            if (PIN[8] == '9')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                return;
            }

            // The smallest map: only inputs 0 and 6. RF_ON_STATUS is on output 3 here, where the
            // '3' and '8' variants put it on output 4.
            if (PIN[8] == 'K')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
        }

        // Lists thermistor channel numbers with display names. Inverter 1 always uses channels 0
        // to 3. With Features.TwoInverters, channels 8 to 11 and the combiner on 16 are added,
        // giving nine entries instead of four.
        protected virtual void SetupThermistors()
        {
            Thermistors.Clear();
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));
            if (Features.TwoInverters)
            {
                // Channel numbers jump from 3 to 8 and from 11 to 16, so the first tuple item is a
                // channel number, not a list position. Code that looks up a thermistor must match
                // on Item1, not on the index.
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }

        #endregion

        // A plain auto-property that starts as false until something sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
