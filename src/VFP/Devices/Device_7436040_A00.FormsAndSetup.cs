/*
 * Builds the model-specific pages, tool forms and configuration tables for this device. Each
 * override creates a new control or form and passes this device instance to it. Variants are
 * chosen by the TwoInverters feature, by the character at index 8 of PIN, or by the application
 * mode. SetupConfigurationVariables fills the control mode, ignition mode, latch and thermistor
 * tables from the same checks, and each table is cleared before it is filled. GetSmithChartValues
 * is handed to the Smith chart plot as a callback that reads per-state impedance from
 * StateSnapshots.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Lib;
using System.Collections.Generic;
using System.Drawing;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;

namespace VFP.Devices {
	partial class Device_7436040_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeParametersMLP, IFrequencyEdgeRampingMLP, IRAIEParameters, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile {

        #region Configuration Page Overrides
        // Puts the voltage and current offset calibration controls side by side in a centered flow
        // panel. Because the panel uses WidthAdjust.None, each control keeps its own width instead
        // of stretching to the panel.
        protected override Control GetDCSectionTechnicalControl() {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            DCVoltageOffsetCalibrationControl dcVOffsetControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl dcIOffsetControl = new DCCurrentOffsetCalibrationControl(this);

            panel.AddControl(dcVOffsetControl, WidthAdjust.None);
            panel.AddControl(dcIOffsetControl, WidthAdjust.None);
            return panel;
        }

        // Places three CEX calibration controls in a centered panel in a fixed order: phase
        // offset, amplitude scale factor, then phase calibration value. A new panel and new
        // controls are built on every call, so nothing is shared between pages.
        protected override Control GetCEXTechnicalControl() {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            PhaseOffsetCalibrationControl outputPhaseOffsetControl = new PhaseOffsetCalibrationControl(this);
            panel.AddControl(outputPhaseOffsetControl, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl outputAmpScaleControl = new OutputAmplitudeScaleFactorControl(this);
            panel.AddControl(outputAmpScaleControl, WidthAdjust.None);

            OutputPhaseCalibrationValueControl outputCalibValueControl = new OutputPhaseCalibrationValueControl(this);
            panel.AddControl(outputCalibValueControl, WidthAdjust.None);

            return panel;
        }

        // Both branches build the same DC Rail DAC slider on DACDevice 1, Channel 0. They differ
        // only in the loop control and in the RF Bias slider. With two inverters, a double-lock
        // slider drives channels 1 and 2 of DACDevice 0 under two inverter labels. With one
        // inverter, a single base slider drives only channel 1.
        protected override Control GetControlLoopTechnicalControl() {
            if (Features.TwoInverters) {
                LoopOperationRFBiasSecondaryControl loopOperationControl = new LoopOperationRFBiasSecondaryControl(this);

                // Channel and Channel2 must be set together. The double-lock slider pairs channel
                // 1 with the second inverter on channel 2, and each channel is matched to its own
                // label.
                DACSliderDoubleLockControl rfBiasDAC = new DACSliderDoubleLockControl(this);
                rfBiasDAC.DACDevice = 0;
                rfBiasDAC.Channel = 1;
                rfBiasDAC.Channel2 = 2;
                rfBiasDAC.InvertLabel = "Inverter 1";
                rfBiasDAC.Invert2Label = "Inverter 2";
                rfBiasDAC.DACName = "RF Bias DAC";
                loopOperationControl.AddControl(rfBiasDAC);

                // The DC Rail slider is added after the RF Bias slider, so it appears second
                // inside the loop operation control.
                DACSliderBaseControl dcRailDAC = new DACSliderBaseControl(this);
                dcRailDAC.DACDevice = 1;
                dcRailDAC.Channel = 0;
                dcRailDAC.DACName = "DC Rail DAC";
                loopOperationControl.AddControl(dcRailDAC);

                return loopOperationControl;
            }
            else {
                LoopOperationRFBiasDriveControl loopOperationControl = new LoopOperationRFBiasDriveControl(this);

                DACSliderBaseControl rfBiasDAC = new DACSliderBaseControl(this);
                rfBiasDAC.DACDevice = 0;
                rfBiasDAC.Channel = 1;
                rfBiasDAC.InvertLabel = "Inverter 1";
                rfBiasDAC.DACName = "RF Bias DAC";
                loopOperationControl.AddControl(rfBiasDAC);

                DACSliderBaseControl dcRailDAC = new DACSliderBaseControl(this);
                dcRailDAC.DACDevice = 1;
                dcRailDAC.Channel = 0;
                dcRailDAC.DACName = "DC Rail DAC";
                loopOperationControl.AddControl(dcRailDAC);

                return loopOperationControl;
            }
        }

        // Builds an auto-refreshing panel. The onboard ADC and, when present, the user card ADC
        // come first, followed by a flow-break dummy and then one pair of DC section ADC controls.
        // The pair uses the dual-inverter variant when Features.TwoInverters is set.
        protected override Control GetSPIBusDataTechnicalControl() {
            AutoRefreshFlowLayoutBase panel = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl hfMotherboardOnboardADC = new HFMotherboardOnboardADCControl(this);
            panel.AddControl(hfMotherboardOnboardADC, WidthAdjust.None);

            // The user card ADC control is added only when the PIN character at index 8 is not
            // '0'. SetupControlModes uses the same test to decide whether to offer the "User"
            // control mode, so the two stay consistent.
            if (PIN[8] != '0') {
                UserCardADCControl userCardADCData = new UserCardADCControl(this);
                panel.AddControl(userCardADCData, WidthAdjust.None);
            }

            // The flow-break dummy comes after the optional user card control. This means the DC
            // section pair follows it whether or not the user card control was added.
            panel.AddFlowBreakDummy();

            if (Features.TwoInverters) {
                DCSectionADC1DualInverterControl dcSectionADC1 = new DCSectionADC1DualInverterControl(this);
                panel.AddControl(dcSectionADC1, WidthAdjust.None);

                DCSectionADC2DualInverterControl dcSectionADC2 = new DCSectionADC2DualInverterControl(this);
                panel.AddControl(dcSectionADC2, WidthAdjust.None);
            }
            else {
                DCSectionADC1Control dcSectionADC1 = new DCSectionADC1Control(this);
                panel.AddControl(dcSectionADC1, WidthAdjust.None);

                DCSectionADC2Control dcSectionADC2 = new DCSectionADC2Control(this);
                panel.AddControl(dcSectionADC2, WidthAdjust.None);
            }

            return panel;
        }

        // Shows measurement data and correction factors next to each other in a centered panel,
        // with no conditional variants.
        protected override Control GetMeasurementTechnicalControl() { 
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            MeasurementDataControl measurementData = new MeasurementDataControl(this);
            panel.AddControl(measurementData, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactors = new MeasurementCorrectionFactorsControl(this);
            panel.AddControl(measurementCorrectionFactors, WidthAdjust.None);

            return panel;
        }
        // Unlike the other technical pages, this returns the masked-faults control directly
        // instead of wrapping it in a layout panel.
        protected override Control GetMaskedFaultsTechnicalControl() { 
            return new MaskedFaultsNVSetStateControl(this);
        }

        // This panel sets no Alignment, unlike the other TechnicalPageFlowLayout pages here, which
        // set PanelAlignment.Center. It adds the 32-bit register editor followed by the Zynq
        // register section control.
        protected override Control GetDMATechnicalControl() {
            TechnicalPageFlowLayout panel = new TechnicalPageFlowLayout();

            RegisterEditor32BitMLPControl axiRegisterEditor = new RegisterEditor32BitMLPControl(this);
            panel.AddControl(axiRegisterEditor, WidthAdjust.None);

            ZynqPSRegisterSectionControl zynqRegisterEditor = new ZynqPSRegisterSectionControl(this);
            panel.AddControl(zynqRegisterEditor, WidthAdjust.None);

            return panel;
        }

        // Builds a top-down panel. The first item is an auto-refresh group holding the thermistor
        // readout and the airflow control, using dual-inverter variants when TwoInverters is set.
        // The two correction controls follow, and they are the same in both cases.
        protected override Control GetThermistorTechnicalControl() {
            TechnicalPageFlowLayout auxPanel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            AutoRefreshGroupBase thermistorGroup = new AutoRefreshGroupBase();

            if (Features.TwoInverters) {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl thermistorData = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                thermistorGroup.AddControl(thermistorData);

                AirFlowCFMDualInverterControl airFlowCFMData2Inv = new AirFlowCFMDualInverterControl(this);
                thermistorGroup.AddControl(airFlowCFMData2Inv);
            }
            else {
                ThermistorDCRFColdplateHeatedAmbientControl thermistorData = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                thermistorGroup.AddControl(thermistorData);

                AirFlowCFMControl airFlowCFMData = new AirFlowCFMControl(this);
                thermistorGroup.AddControl(airFlowCFMData);
            }

            ThermistorResistanceCorrectionControl thermistorResistanceCorrection = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl thermistorDeltaTempercorrection = new ThermistorDeltaTemperatureCorrectionControl(this);

            // The group is added before the corrections, so with FlowDirection.TopDown the live
            // readings sit above the resistance and delta-temperature correction controls.
            auxPanel.AddControl(thermistorGroup, WidthAdjust.None);
            auxPanel.AddControl(thermistorResistanceCorrection, WidthAdjust.None);
            auxPanel.AddControl(thermistorDeltaTempercorrection, WidthAdjust.None);

            return auxPanel;
        }
        #endregion

        #region Tools Page Overrides 
        // Each tools-page override returns a new form bound to this device. The base class decides
        // when these factories are called.
        protected override ElvoZo GetResetStatisticsForm() {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetEEPROMForm() {
            // Endian.Little tells the EEPROM form which byte order to use for multi-byte values on
            // this model.
            return new EEPROMForm(this, Endian.Little);
        }

        protected override ElvoZo GetLoggingForm() {
            return new MLPLoggingForm(this);
        }

        protected override ElvoZo GetSmithChartForm() {
            // The value 50 is passed to both the form and the plot item, so the two must agree.
            // The plot gets GetSmithChartValues as its data source and is drawn in red. The
            // trailing 0 goes to the item control as it stands.
            SmithChartFormNew form = new SmithChartFormNew(50);
            SmithChartMLPItemControl snapshotData = new SmithChartMLPItemControl(this, new SmithChartMLPPlot(Color.Red, GetSmithChartValues), 50, 0);
            form.AddPlot(snapshotData);
            return form;
        }

        protected override ElvoZo GetMonitorForm() {
            return new MonitorMLPForm(this);
        }

        // The data logging form is assembled from two parts: an internal log control that includes
        // status, and a communication log control. Each part is attached through its own setter.
        protected override ElvoZo GetDataLoggingForm() {
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingWithStatusControl iLogData = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl comLog = new CommunicationDataLoggingControl(this);

            form.SetInternalLogControl(iLogData);
            form.SetCommunicationLogControl(comLog);

            return form;
        }

        protected override ElvoZo GetSweepLogForm() {
            return new SweepLogWithPSyncInputTrigger(this);
        }

        protected override ElvoZo GetFastDAQForm() {

            // The debug variant of the fast DAQ form is offered only when the application runs in
            // ALTEVEL mode; other modes get the standard state trigger form.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                return new FastDAQThresholdStateTriggersDebugForm(this);
            }
            else
            {
                return new FastDAQThresholdStateTriggersForm(this);
            }                        
        }

        // Returns the customer variant of the internal data logging form for this device.
        protected override ElvoZo GetCustomerDataLoggingForm() {
            return new CustomerInternalDataLoggingForm(this);
        }

        protected override ElvoZo GetConfigFileEditorForm() {
            // The start address and size passed here define the region the config file editor
            // works on. They are fixed for this model.
            return new ConfigFileEditorForm(this, 0xFC11C000, 262144);
        }
        #endregion

        #region Setup variables 
        // Runs the four table builders in a fixed order. Each builder clears its own collection
        // first and reads only PIN and Features, so repeated calls rebuild the tables rather than
        // adding to them.
        protected override void SetupConfigurationVariables() {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupThermistors();
        }

        // "Host" is always present under key 2. The other keys are added only when their condition
        // holds: 4 for a PIN character at index 8 other than '0', 16 for DeviceNet, and 32 for
        // EtherCAT. All keys are powers of two. For example, with PIN[8] = '0' and only EtherCAT
        // enabled, the table ends up as {2: Host, 32: EtherCAT}.
        protected virtual void SetupControlModes() {
            ControlModes.Clear();
            ControlModes.Add(2, "Host");
            if (PIN[8] != '0') {
                ControlModes.Add(4, "User");
            }

            if (Features.DeviceNet) {
                ControlModes.Add(16, "DeviceNet");
            }

            if (Features.EtherCAT) {
                ControlModes.Add(32, "EtherCAT");
            }
        }

        // Fixed (0), Variable (1) and Configurable (4) are always added. Fast (3) is added only
        // when FastIgnition is set, so key 2 is never used and the keys are not contiguous.
        protected virtual void SetupIgnitionModes() {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            if (Features.FastIgnition) {
                IgnitionModes.Add(3, "Fast");
            }
            IgnitionModes.Add(4, "Configurable");
        }

        // Latch names are assigned by slot index, so slots with no assignment stay absent after
        // the Clear. The values '2', 'G' and '9' produce identical maps. '3' drops input slot 1
        // and adds output slot 4. '8' uses its own input names and fills only output slots 1 and
        // 4. Any other PIN character leaves both maps empty.
        protected virtual void SetupLatchEntries() {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // With PIN[8] = 'G', for example, input slots 0, 1, 2 and 6 are filled, as are output
            // slots 0 to 3.
            if ((PIN[8] == '2') || (PIN[8] == 'G')) {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3') {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8') {
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";

                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9') {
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
        
        // The four inverter 1 sensors use ids 0 to 3. With two inverters, five more are added
        // under ids 8 to 11 and 16, giving nine entries in total. The ids are not contiguous, so
        // callers must use the tuple's ushort id rather than its list position.
        protected virtual void SetupThermistors() {
            Thermistors.Clear();
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));
            if (Features.TwoInverters) {
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }
        #endregion

        #region ISmithChartMLP Members

        // Reads the raw impedance bytes for the given state and converts them with
        // BitConverter.ToInt32 in machine byte order. Each value is divided by 100, so a raw 5025
        // becomes 50.25. On success it returns 0. Any exception, such as an unknown state, a
        // missing snapshot variable or too few bytes, is caught and the method returns -1. In that
        // case a value may already have been written: real is set before imaginary is read.
        public virtual int GetSmithChartValues(int state, ref float real, ref float imaginary) {
            try {
                real = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            } catch {
                return -1;
            }
        }

        #endregion

        #region ILogging Members

        /// <summary>
        /// All fields that should be logged for the older (not MLP) devices.
        /// </summary>
        public List<LoggingEntry> LoggingEntries { get; protected set; }
        /// <summary>
        /// All fields that should be logged for the MLP devices.
        /// </summary>
        public List<MLPLoggingVariable> MLPLoggingEntries { get; protected set; }
        // This property has a public setter, while the two entry lists above can only be set from
        // this class or its subclasses.
        public bool UseTimedSnapshotForLogging { get; set; }
        #endregion
    }
}
