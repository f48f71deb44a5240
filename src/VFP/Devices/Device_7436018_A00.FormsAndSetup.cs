/*
 * Supplies the device-specific pieces of the user interface and the configuration tables for this
 * generator. The protected overrides each build and return either one technical-page control,
 * usually a flow layout of several controls, or one form, and every control or form is given this
 * device as its data source. Many of the choices branch on Features.TwoInverters or on the ninth
 * character of PIN, so the same test decides the DAC sliders, ADC panels, thermistor list and
 * available modes. SetupConfigurationVariables rebuilds the control-mode, ignition-mode, latch and
 * thermistor tables, and each step clears its collection first, so calling it again replaces the
 * entries instead of adding to them. GetSmithChartValues is not called here directly but handed to
 * the Smith chart plot as a callback that reads impedance from StateSnapshots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Main;

using VFP.Forms.SmithChart;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Common;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.DataLogging;

using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using Microsoft.Win32;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical;
using VFP.Forms.Technical.DCSection;

using VFP.Forms.Technical.ControlLoop;

using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DMA;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP ,IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
    {
        // Builds a centered page with the DC voltage offset calibration control followed by the DC
        // current offset calibration control; the order of the AddControl calls is the order they
        // appear in.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout flowLo = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            DCVoltageOffsetCalibrationControl actrl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl bctrl = new DCCurrentOffsetCalibrationControl(this);

            flowLo.AddControl(actrl, WidthAdjust.None);
            flowLo.AddControl(bctrl, WidthAdjust.None);

            return flowLo;
        }

        // Builds a centered page holding the phase offset, output amplitude scale factor and
        // output phase calibration controls, in that order.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout flowLo = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            PhaseOffsetCalibrationControl a = new PhaseOffsetCalibrationControl(this);
            flowLo.AddControl(a, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl b = new OutputAmplitudeScaleFactorControl(this);
            flowLo.AddControl(b, WidthAdjust.None);

            OutputPhaseCalibrationValueControl c = new OutputPhaseCalibrationValueControl(this);
            flowLo.AddControl(c, WidthAdjust.None);

            return flowLo;
        }

        // Returns a different container type for one and two inverters. In both cases the RF bias
        // slider uses DAC device 0, channel 1, and the DC rail slider uses DAC device 1, channel
        // 0; only the dual-inverter case adds channel 2 to the RF bias slider.
        protected override Control GetControlLoopTechnicalControl()
        {
            if (Features.TwoInverters)
            {
                LoopOperationRFBiasSecondaryControl contents = new LoopOperationRFBiasSecondaryControl(this);

                // Both
                DACSliderDoubleLockControl rfBias = new DACSliderDoubleLockControl(this);
                // One double-lock slider drives channel 1 (labelled Inverter 1) and channel 2
                // (labelled Inverter 2) of DAC device 0 together.
                rfBias.DACDevice = 0;
                rfBias.Channel = 1;
                rfBias.Channel2 = 2;
                rfBias.InvertLabel = "Inverter 1";
                rfBias.Invert2Label = "Inverter 2";
                rfBias.DACName = "RF Bias DAC";

                contents.AddControl(rfBias);

                // Non-Invert
                DACSliderBaseControl dcRail = new DACSliderBaseControl(this);
                // The DC rail slider has no inverter label and is set up identically in the
                // single-inverter branch.
                dcRail.DACDevice = 1;
                dcRail.Channel = 0;
                dcRail.DACName = "DC Rail DAC";

                contents.AddControl(dcRail);

                return contents;
            }
            else
            {
                LoopOperationRFBiasDriveControl contents = new LoopOperationRFBiasDriveControl(this);

                // Invert only
                DACSliderBaseControl rfBias = new DACSliderBaseControl(this);
                // Same DAC device and channel as the dual-inverter case, but with a single-channel
                // slider and only the Inverter 1 label.
                rfBias.DACDevice = 0;
                rfBias.Channel = 1;
                rfBias.InvertLabel = "Inverter 1";
                rfBias.DACName = "RF Bias DAC";

                contents.AddControl(rfBias);

                // Non-Invert
                DACSliderBaseControl dcRail = new DACSliderBaseControl(this);
                dcRail.DACDevice = 1;
                dcRail.Channel = 0;
                dcRail.DACName = "DC Rail DAC";

                contents.AddControl(dcRail);

                return contents;
            }
        }

        // Builds the auto-refreshing SPI bus page: board ADC panels first, then the flow-break
        // dummy, then the two DC section ADC panels chosen by inverter count.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase liveData = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl moadcControl = new HFMotherboardOnboardADCControl(this);
            liveData.AddControl(moadcControl, WidthAdjust.None);

            // PIN is indexed at position 8, so it must hold at least nine characters; any
            // character other than '0' adds the user card ADC panel, the same test that offers the
            // User control mode in SetupControlModes.
            if (PIN[8] != '0')
            {
                UserCardADCControl ucadcControl = new UserCardADCControl(this);
                liveData.AddControl(ucadcControl, WidthAdjust.None);
            }

            // Separates the board-level ADC panels above from the DC section ADC panels added
            // below.
            liveData.AddFlowBreakDummy();

            // Dual-inverter systems get the dual-inverter variants of both DC section ADC panels;
            // the panels are always added as ADC1 then ADC2.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl adc1Control = new DCSectionADC1DualInverterControl(this);
                liveData.AddControl(adc1Control, WidthAdjust.None);

                DCSectionADC2DualInverterControl adc2Control = new DCSectionADC2DualInverterControl(this);
                liveData.AddControl(adc2Control, WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control adc1Control = new DCSectionADC1Control(this);
                liveData.AddControl(adc1Control, WidthAdjust.None);

                DCSectionADC2Control adc2Control = new DCSectionADC2Control(this);
                liveData.AddControl(adc2Control, WidthAdjust.None);
            }

            return liveData;
        }

        // Builds a centered page with the measurement data control followed by the measurement
        // correction factors control.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout flowLo = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center
            };

            MeasurementDataControl mdctrl = new MeasurementDataControl(this);
            flowLo.AddControl(mdctrl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl mcfctrl = new MeasurementCorrectionFactorsControl(this);
            flowLo.AddControl(mcfctrl, WidthAdjust.None);

            return flowLo;
        }

        // Returns the masked faults control on its own, without a flow layout around it.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        protected override Control GetDMATechnicalControl()
        {
            // Unlike the other technical pages, no Alignment is set here, so the layout keeps its
            // default alignment.
            TechnicalPageFlowLayout flowLo = new TechnicalPageFlowLayout();

            RegisterEditor32BitMLPControl regEdit = new RegisterEditor32BitMLPControl(this);
            flowLo.AddControl(regEdit, WidthAdjust.None);

            ZynqPSRegisterSectionControl zynqPSReg = new ZynqPSRegisterSectionControl(this);
            flowLo.AddControl(zynqPSReg, WidthAdjust.None);

            return flowLo;
        }

        // Builds a top-down centered page. The temperature and airflow readings go into one
        // auto-refresh group that is added first; the two correction controls follow, added
        // directly to the flow outside that group.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout flowLo = new TechnicalPageFlowLayout
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            AutoRefreshGroupBase liveGroup = new AutoRefreshGroupBase();

            // The dual-inverter branch swaps in the dual-inverter temperature and airflow
            // controls; the correction controls below are the same for both branches.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl tempctrl = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                liveGroup.AddControl(tempctrl);

                AirFlowCFMDualInverterControl airFlow = new AirFlowCFMDualInverterControl(this);
                liveGroup.AddControl(airFlow);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl tempctrl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                liveGroup.AddControl(tempctrl);

                AirFlowCFMControl airFlow = new AirFlowCFMControl(this);
                liveGroup.AddControl(airFlow);
            }

            ThermistorResistanceCorrectionControl ctrl = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl dtctrl = new ThermistorDeltaTemperatureCorrectionControl(this);

            flowLo.AddControl(liveGroup, WidthAdjust.None);
            flowLo.AddControl(ctrl, WidthAdjust.None);
            flowLo.AddControl(dtctrl, WidthAdjust.None);

            return flowLo;
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to treat the device data as little-endian.
            return new EEPROMForm(this, Endian.Little);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new MLPLoggingForm(this);
        }

        // Creates the Smith chart form and adds one red plot whose points come from
        // GetSmithChartValues. The value 50 is given both to the form and, as 50.0, to the plot
        // item, so both should be changed together.
        protected override ElvoZo GetSmithChartForm()
        {
            SmithChartFormNew newForm = new SmithChartFormNew(50);

            SmithChartMLPItemControl item = new
                SmithChartMLPItemControl(this,
                new SmithChartMLPPlot(Color.Red, GetSmithChartValues),
                50.0, 0.0
                );

            newForm.AddPlot(item);

            return newForm;
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorMLPForm(this);
        }

        // The data logging form receives its internal-logging and communication-logging controls
        // through setters after construction, not through its constructor.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);

            InternalDataLoggingWithStatusControl internalDataLogging = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl commDataLogging = new CommunicationDataLoggingControl(this);

            dataLoggingForm.SetInternalLogControl(internalDataLogging);
            dataLoggingForm.SetCommunicationLogControl(commDataLogging);

            return dataLoggingForm;
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogWithPSyncInputTrigger(this);
        }

        protected override ElvoZo GetFastDAQForm()
        {
            // The debug version of the fast DAQ form is only offered when the application runs in
            // ALTEVEL mode.
            if (AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                return new FastDAQThresholdStateTriggersDebugForm(this);
            }
            else
            {
                return new FastDAQThresholdStateTriggersForm(this);
            }
        }

        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return new CustomerInternalDataLoggingForm(this);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditorForm(this, 0xFC200000u,
                                                0x40000u);
        }

        // Runs the four table setups in order; each one clears its own collection before filling
        // it, so none depends on what an earlier call left behind.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupThermistors();
        }

        // Host (key 2) is always offered; the other modes depend on the PIN and feature flags. The
        // keys 2, 4, 16 and 32 are each a single distinct bit. Example: ninth PIN character '0',
        // DeviceNet on, EtherCAT off gives {2: Host, 16: DeviceNet}.
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add((byte)2, "Host");

            if (PIN[8] != '0')
            {
                ControlModes.Add((byte)4, "User");
            }

            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)16, "DeviceNet");
            }

            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)32, "EtherCAT");
            }
        }

        // Keys 0, 1 and 4 are always present and key 2 is never used; key 3 (Fast) appears only
        // when Features.FastIgnition is set, placed between Variable and Configurable.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");

            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }

            IgnitionModes.Add(4, "Configurable");
        }

        // Entries are set by index, so only the listed latch positions receive names. If the ninth
        // PIN character matches none of '2', 'G', '3', '8' or '9', both tables stay empty after
        // the Clear calls.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // The '2'/'G' branch and the '9' branch assign exactly the same input and output
            // names.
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

        // Each entry pairs a thermistor number with its description. The numbers are not
        // contiguous: 0 to 3 for the first inverter, and 8 to 11 plus 16 only when
        // Features.TwoInverters is set.
        protected virtual void SetupThermistors()
        {
            Thermistors.Clear();

            // therm no : therm desc
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));

            if (Features.TwoInverters)
            {
                // The second inverter's entries are added in a different order from the first's
                // (coldplates before ambient and heated).
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }

        // Reads the snapshot for the given state, takes the first four bytes of the real and
        // reactive impedance entries as Int32 values in machine byte order, and divides each by
        // 100; a raw 5012 becomes 50.12. Returns 0 on success. Returns -1 on any exception, for
        // example a missing state or an entry shorter than four bytes. On failure the caller's
        // values are left unchanged, except when the real part was already written before the
        // reactive read failed.
        public virtual int GetSmithChartValues(int state, ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        // Readable by anyone; it can only be replaced by this class or a derived class.
        public List<LoggingEntry> LoggingEntries { get; protected set; }

        public List<MLPLoggingVariable> MLPLoggingEntries { get; protected set; }

        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
