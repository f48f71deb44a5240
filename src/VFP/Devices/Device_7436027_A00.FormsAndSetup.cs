/*
 * Builds the device-specific technical pages, tool forms and configuration lookup tables for this
 * generator model. Each override returns a newly created control or form, and each passes this
 * device instance to the controls it builds, so those controls reach the device through the
 * interfaces the class implements. Two inputs change what gets built: Features.TwoInverters and
 * the ninth character of PIN. SetupConfigurationVariables fills the control-mode, ignition-mode,
 * latch-name and thermistor tables, and each of its steps clears its own table before filling it.
 * GetSmithChartValues is passed to the Smith chart plot as a callback that reads impedance from
 * per-state snapshots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7436027_A00 : AEDevice, Forms.Main.IMLPMainControlGroup,
        IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP,
        IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus,
        IGeneratorReadings, IFaultsWarnings,
        IMLPDevice,
        IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP,
        IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing,
        IArcStatus,
        ISerialPort,
        INetwork,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IWatchdog,
        IIMDControl,
        IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
        IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IRFCBoardADCControl, IDCSectionADC1, IDCSectionADC2,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditor32BitMLP, IZynqRegisterSection,
        IThermistorResistanceCorrection, IThermistorDeltaTemperature, IAirFlowCFM,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
        IEEPROMDigitalSignature, IEEPROM,
        IMLPLogging, ILogging,
        ISmithChartMLP,
        IStatisticsDisplay,
        IMonitorMLP, IMonitor,
        IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
        ISweepLogWithPSync, ISweepLog,
        IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers,
        IResetStatistics,
        IConfigFile
    {
        // Stacks the phase offset, output amplitude scale factor and output phase calibration
        // controls in a centered layout, in the order they are added.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout();
            flp.Alignment = PanelAlignment.Center;

            var phaseOffsetCalibrationCtrl = new PhaseOffsetCalibrationControl(this);
            flp.AddControl(phaseOffsetCalibrationCtrl);

            var outputAmplitudeScaleFactorCtrl = new OutputAmplitudeScaleFactorControl(this);
            flp.AddControl(outputAmplitudeScaleFactorCtrl);

            var outputPhaseCalibrationValueCtrl = new OutputPhaseCalibrationValueControl(this);
            flp.AddControl(outputPhaseCalibrationValueCtrl);

            return flp;
        }

        // The returned container is the loop-operation control itself, which hosts the DAC
        // sliders. Its type depends on whether the unit has two inverters.
        protected override Control GetControlLoopTechnicalControl()
        {
            if (Features.TwoInverters)
            {
                // With two inverters, the secondary loop control is used, and one double-lock
                // slider drives the RF bias DAC on both inverter channels.
                LoopOperationRFBiasSecondaryControl flp = new LoopOperationRFBiasSecondaryControl(this);

                // DAC device 0, channels 1 and 2, one channel per inverter, with matching labels.
                DACSliderDoubleLockControl dacSliderDoubleLockControl = new DACSliderDoubleLockControl(this);
                dacSliderDoubleLockControl.DACDevice = 0;
                dacSliderDoubleLockControl.Channel = 1;
                dacSliderDoubleLockControl.Channel2 = 2;
                dacSliderDoubleLockControl.InvertLabel = "Inverter 1";
                dacSliderDoubleLockControl.Invert2Label = "Inverter 2";
                dacSliderDoubleLockControl.DACName = "RF Bias DAC";
                flp.AddControl(dacSliderDoubleLockControl);

                // The DC rail slider is the same in both branches: DAC device 1, channel 0, with
                // no inverter label.
                DACSliderBaseControl dacSliderBaseCtrl = new DACSliderBaseControl(this);
                dacSliderBaseCtrl.DACDevice = 1;
                dacSliderBaseCtrl.Channel = 0;
                dacSliderBaseCtrl.DACName = "DC Rail DAC";
                flp.AddControl(dacSliderBaseCtrl);

                return flp;
            }
            else
            {
                // With a single inverter, a plain slider on DAC device 0, channel 1 replaces the
                // double-lock slider.
                LoopOperationRFBiasDriveControl flp = new LoopOperationRFBiasDriveControl(this);

                DACSliderBaseControl dacSliderBaseCtrl = new DACSliderBaseControl(this);
                dacSliderBaseCtrl.DACDevice = 0;
                dacSliderBaseCtrl.Channel = 1;
                dacSliderBaseCtrl.InvertLabel = "Inverter 1";
                dacSliderBaseCtrl.DACName = "RF Bias DAC";
                flp.AddControl(dacSliderBaseCtrl);

                DACSliderBaseControl dacSliderBaseCtrl2 = new DACSliderBaseControl(this);
                dacSliderBaseCtrl2.DACDevice = 1;
                dacSliderBaseCtrl2.Channel = 0;
                dacSliderBaseCtrl2.DACName = "DC Rail DAC";
                flp.AddControl(dacSliderBaseCtrl2);
                return flp;
            }
        }

        // Controls are added in display order: the motherboard ADC first, then the optional user
        // card ADC, then the two DC section ADC readouts after a flow break.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase autoRefreshFlowLayoutPanel = new AutoRefreshFlowLayoutBase();

            var motherboardOnboardADCCtrl = new HFMotherboardOnboardADCControl(this);
            autoRefreshFlowLayoutPanel.AddControl(motherboardOnboardADCCtrl);

            // The user card ADC readout is shown only when the ninth PIN character is not '0'.
            // SetupControlModes uses the same test to offer the "User" control mode.
            if (PIN[8] != '0')
            {
                var userCardADCCtrl = new UserCardADCControl(this);
                autoRefreshFlowLayoutPanel.AddControl(userCardADCCtrl);
            }

            // Inserted between the board-level readouts and the DC section readouts.
            autoRefreshFlowLayoutPanel.AddFlowBreakDummy();

            // Dual-inverter units get the dual-inverter variants of both DC section ADC controls.
            // Other units get the single-inverter variants.
            if (Features.TwoInverters)
            {
                var dcSectionADC1DualInverterCtrl = new DCSectionADC1DualInverterControl(this);
                autoRefreshFlowLayoutPanel.AddControl(dcSectionADC1DualInverterCtrl);

                var dcSectionADC2DualInverterCtrl = new DCSectionADC2DualInverterControl(this);
                autoRefreshFlowLayoutPanel.AddControl(dcSectionADC2DualInverterCtrl);
            }
            else
            {
                var dcSectionADC1Ctrl = new DCSectionADC1Control(this);
                autoRefreshFlowLayoutPanel.AddControl(dcSectionADC1Ctrl);

                var dcSectionADC2Ctrl = new DCSectionADC2Control(this);
                autoRefreshFlowLayoutPanel.AddControl(dcSectionADC2Ctrl);
            }
            
            return autoRefreshFlowLayoutPanel;
        }

        // Shows the measurement data next to its correction factors in one centered layout.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout();
            flp.Alignment = PanelAlignment.Center;

            var measureControl = new MeasurementDataControl(this);
            flp.AddControl(measureControl);

            var measureCFControl = new MeasurementCorrectionFactorsControl(this);
            flp.AddControl(measureCFControl);

            return flp;
        }

        // The masked-faults page is this single control, with no layout around it.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        // No alignment is set here, so the layout's default applies, unlike the centered pages.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout flp = new();

            RegisterEditor32BitMLPControl regCtrl = new RegisterEditor32BitMLPControl(this);
            flp.AddControl(regCtrl);

            ZynqPSRegisterSectionControl zynqPSRegisterCtrl = new ZynqPSRegisterSectionControl(this);
            flp.AddControl(zynqPSRegisterCtrl);

            return flp;
        }

        // Temperature readouts are grouped first, and the two correction controls follow below
        // them.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout();
            flp.Alignment = PanelAlignment.Center;
            // Top-down flow puts the group and the two correction controls in a vertical column.
            flp.FlowDirection = FlowDirection.TopDown;

            // The thermistor and airflow readouts go into one auto-refresh group, which is then
            // added to the page as a single item.
            AutoRefreshGroupBase tempGrp = new AutoRefreshGroupBase();

            if (Features.TwoInverters)
            {
                var dcRFColdplateHeatedAmbientDualInverterCtrl = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                tempGrp.AddControl(dcRFColdplateHeatedAmbientDualInverterCtrl);

                var airFlowCFMDualInverterCtrl = new AirFlowCFMDualInverterControl(this);
                tempGrp.AddControl(airFlowCFMDualInverterCtrl);
            } else
            {
                var dcRFColdplateHeatedAmbientCtrl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                tempGrp.AddControl(dcRFColdplateHeatedAmbientCtrl);

                var airFlowCFMCtrl = new AirFlowCFMControl(this);
                tempGrp.AddControl(airFlowCFMCtrl);
            }

            // These are created before the group is added but placed after it, because the
            // AddControl calls below set the display order.
            var thermResCorrCtrl = new ThermistorResistanceCorrectionControl(this);
            var deltaTempCorrCtrl = new ThermistorDeltaTemperatureCorrectionControl(this);

            flp.AddControl(tempGrp);
            flp.AddControl(thermResCorrCtrl);
            flp.AddControl(deltaTempCorrCtrl);

            return flp;
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // The EEPROM form is given little-endian byte order for this device.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Little);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new MLPLoggingForm(this);
        }

        // The plot reads its points through GetSmithChartValues, passed as a delegate and drawn in
        // red.
        protected override ElvoZo GetSmithChartForm()
        {
            SmithChartFormNew scForm = new SmithChartFormNew(50);

            SmithChartMLPItemControl item = new SmithChartMLPItemControl(this, new SmithChartMLPPlot(Color.Red, GetSmithChartValues), 50.0, 0.0);
            scForm.AddPlot(item);

            return scForm;
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorMLPForm(this);
        }

        // The data logging form gets two sub-controls: an internal log view with status and a
        // communication log view. Both are bound to this device.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm form = new(this);

            InternalDataLoggingWithStatusControl cis = new(this);
            CommunicationDataLoggingControl cdl = new(this);

            form.SetInternalLogControl(cis);
            form.SetCommunicationLogControl(cdl);

            return form;
        } 

        // The sweep log form for this device includes the PSync input trigger.
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogWithPSyncInputTrigger(this);
        }

        protected override ElvoZo GetFastDAQForm()
        {
            // The debug variant of the form is opened only in ALTEVEL mode. Every other mode gets
            // the regular threshold and state triggers form.
            if (AppStatus.VFP_MODE == VFPMode.AE)
                return new FastDAQThresholdStateTriggersDebugForm(this);
            else
                return new FastDAQThresholdStateTriggersForm(this);
        }

        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return new CustomerInternalDataLoggingForm(this);
        }

        // The two address-like constants are passed to the editor form unchanged.
        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditorForm(this, 0xFC200000u, 0x40000u);
        }

        // Each step clears and rebuilds its own table, so calling this again gives the same tables
        // and not duplicated entries. Each step is virtual and can be overridden on its own.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupThermistors();
        }

        // Keys are the numeric mode codes, and the strings are the names shown for them.
        protected virtual void SetupControlModes()
        {
            // Cleared first so that a repeat call does not add to the earlier entries.
            ControlModes.Clear();

            ControlModes.Add(2, "Host");
            // "Host" is always offered. "User" needs a ninth PIN character other than '0', and the
            // other two depend on feature flags.
            if (PIN[8] != '0')
                ControlModes.Add(4, "User");
            if (Features.DeviceNet)
                ControlModes.Add(16, "DeviceNet");
            if (Features.EtherCAT)
                ControlModes.Add(32, "EtherCAT");
        }

        // Codes 0, 1 and 4 are always present, and code 3 only with fast ignition. Code 2 is never
        // added.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();

            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            // Example: without FastIgnition, the table holds 0 Fixed, 1 Variable and 4
            // Configurable.
            if (Features.FastIgnition)
                IgnitionModes.Add(3, "Fast");
            IgnitionModes.Add(4, "Configurable");
        }

        // Input and output latch names are assigned by bit index, based on the ninth PIN
        // character. Indices not assigned stay absent.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // The '2'/'G' branch and the '9' branch produce identical tables. Any character not
            // matched by a branch leaves both tables empty after the Clear calls.
            if (PIN[8] == '2' || PIN[8] ==  'G')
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
                // Compared with '2', this variant has no input 1 and adds output 4 (RF_ON_STATUS).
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
                // This variant uses a different input set, with enable, low scale and selector
                // lines. It names only outputs 1 and 4.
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
                // Same names and indices as the '2'/'G' branch.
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

        // Each entry pairs a thermistor index with its display name. Inverter 1 always uses
        // indices 0 to 3.
        protected virtual void SetupThermistors()
        {
            Thermistors.Clear();

            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));

            // Second-inverter sensors use indices 8 to 11, and the combiner uses 16. Indices 4 to
            // 7 and 12 to 15 are not listed.
            if (Features.TwoInverters)
            {
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(16, "Combiner"));
            }
        }

        // Returns 0 on success and -1 on any exception, such as a missing state or a snapshot
        // value too short for BitConverter.ToInt32.
        public virtual int GetSmithChartValues(int state, ref float real, ref float imaginary)
        {
            try
            {
                // Each snapshot value is a 32-bit integer in hundredths. For example, a raw 5012
                // becomes 50.12f and a raw -350 becomes -3.5f.
                real = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(StateSnapshots[state][SnapshotVars.ReactiveImpedance], 0) / 100.0f;

                return 0;
            }
            catch
            {
                // If the reactive read throws after the real read succeeded, real keeps its new
                // value while the method still reports failure.
                return -1;
            }
        }

        // Public get with protected set, so only this class hierarchy can replace the list. It is
        // not assigned in this code.
        public List<LoggingEntry> LoggingEntries { get; protected set; }

        // Like LoggingEntries, this list can be replaced only from within the class hierarchy.
        public List<MLPLoggingVariable> MLPLoggingEntries { get; protected set; }

    }
}
