/*
 * Builds this device's user interface: the main window with its power, readout, setpoint and
 * status panels, a simplified basic view, and the lists of tool windows and commands offered for
 * it. Most status lamps are lambdas that read one bit of the ProcessStatus snapshot through
 * GetProcessStatusBitValue; the Limits box reads ControlLoopStatus instead. The lambdas read the
 * latest snapshot each time they run, so lamps follow live data without further wiring. The
 * Features flags and AppStatus.VFP_MODE decide which panels, tabs, lamps and forms are created, so
 * the same calls yield different layouts for different device configurations. Every control is
 * constructed with this device instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Common;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00 : AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        ICurrentRegModeIgnition,
        ILowRealImpedance,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun

    {

        // Assembles the main window: the power panel, then the indicator boxes from
        // GetIndicatorBoxes in the left panel, then readouts and setpoint controls in the centre,
        // a right-side tab control, and finally the basic view from GetBasicViewControl. Controls
        // go to each panel in the order of these calls.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl controlPowerOnOff = new PowerOnOffUserControl(this);
            // The power on/off control has its own panel slot rather than going into the centre
            // list.
            mainForm.SetPowerPanelControl(controlPowerOnOff);

            // The boxes arrive already filtered by Features and VFP_MODE, so the left panel needs
            // no checks of its own.
            foreach (UserControl indicatorBox in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(indicatorBox);
            }
            // These centre readouts are created without setting State, unlike the setpoint control
            // below and the copies on the "State 0" tab, which set it explicitly.
            FrequencyReadoutSingleDualPulsingControl freq = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(freq, WidthAdjust.FullWidth);

            PhaseReadoutSingleDualPulsingTuningPlaneControl phase = new PhaseReadoutSingleDualPulsingTuningPlaneControl(this);
            mainForm.AddCenterPanelControl(phase, WidthAdjust.FullWidth);

            PhaseAngleModeControl phaseAngle = new PhaseAngleModeControl(this);
            mainForm.AddCenterPanelControl(phaseAngle, WidthAdjust.FullWidth);

            PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control power = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control(this);
            mainForm.AddCenterPanelControl(power, WidthAdjust.FullWidth);

            OutputVoltageCurrentDualPulsingTuningPlaneControl voltageAndCurrentOutput = new OutputVoltageCurrentDualPulsingTuningPlaneControl(this);
            mainForm.AddCenterPanelControl(voltageAndCurrentOutput, WidthAdjust.FullWidth);

            // The control-mode and regulation-mode controls are both HalfWidth, while the other
            // centre controls are FullWidth.
            ControlModeUserControl controlModeControl = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlModeControl, WidthAdjust.HalfWidth);

            RegulationModeUserControl regulationModeControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regulationModeControl, WidthAdjust.HalfWidth);

            SetpointPowerAndCurrentDualLevelPulsingControl setpoints = new SetpointPowerAndCurrentDualLevelPulsingControl(this);
            // The centre setpoint control is fixed to State 1. When dual pulsing is on, State 0
            // gets its own setpoint control on the "State 0" tab.
            setpoints.State = 1;
            mainForm.AddCenterPanelControl(setpoints, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl externalReadback = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(externalReadback, WidthAdjust.FullWidth);

            // DeviceInfoBaseControl groups Info, the optional Statistics tab, Status and Faults.
            // It is then placed as a single "Unit Info" tab of the right-side tab control.
            DeviceInfoBaseControl deviceInfo = new DeviceInfoBaseControl();
            UnitInfoControl unitInfo = new UnitInfoControl(this);
            deviceInfo.AddTab("Info", unitInfo, false);

            // The statistics tab is only added in ALTEVEL mode. This changes the tab order:
            // without it, "Status" directly follows "Info".
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl aeStatistics = new FenneRoControl(this);
                deviceInfo.AddTab("Statistics", aeStatistics, false);
            }

            ProcessStatusControl processStatus = new ProcessStatusControl(this);
            deviceInfo.AddTab("Status", processStatus, false);

            FaultsWarningsControl faultControl = new FaultsWarningsControl(this);
            deviceInfo.AddTab("Faults", faultControl, false);

            MainFormSubTabControl tabControl = new MainFormSubTabControl();
            // Right alignment puts the tab headers on the right edge of the right-side panel.
            tabControl.Alignment = TabAlignment.Right;
            tabControl.AddTab("Unit Info", deviceInfo, false);

            // With dual pulsing, a second tab shows copies of the frequency, phase, power,
            // voltage/current, regulation and setpoint controls, each with State = 0. The main
            // panel holds the other state, with its setpoint fixed to 1.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout state0Setpoint = new MainFormFlowLayout();
                // RightToLeft flow lays these controls out from the right-hand side of the tab.
                state0Setpoint.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl freqState0 = new FrequencyReadoutSingleDualPulsingControl(this);
                freqState0.State = 0;
                state0Setpoint.AddControl(freqState0, WidthAdjust.FullWidth);

                PhaseReadoutSingleDualPulsingTuningPlaneControl phaseStateD0 = new PhaseReadoutSingleDualPulsingTuningPlaneControl(this);
                phaseStateD0.State = 0;
                state0Setpoint.AddControl(phaseStateD0, WidthAdjust.FullWidth);

                PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control powerState0 = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control(this);
                powerState0.State = 0;
                state0Setpoint.AddControl(powerState0, WidthAdjust.FullWidth);

                OutputVoltageCurrentDualPulsingTuningPlaneControl voltageAndCurrentOutputState0 = new OutputVoltageCurrentDualPulsingTuningPlaneControl(this);
                voltageAndCurrentOutputState0.State = 0;
                state0Setpoint.AddControl(voltageAndCurrentOutputState0, WidthAdjust.FullWidth);

                // This tab uses RegulationModeDualPulsingControl, while the centre panel uses
                // RegulationModeUserControl. Only this one is given a State.
                RegulationModeDualPulsingControl regState0Control = new RegulationModeDualPulsingControl(this);
                regState0Control.State = 0;
                state0Setpoint.AddControl(regState0Control, WidthAdjust.HalfWidth);

                SetpointPowerAndCurrentDualLevelPulsingControl setpointState0 = new SetpointPowerAndCurrentDualLevelPulsingControl(this);
                setpointState0.State = 0;
                state0Setpoint.AddControl(setpointState0, WidthAdjust.FullWidth);

                tabControl.AddTab("State 0", state0Setpoint, false);
            }

            //Add The Sub Tab Controls To The Main Form
            mainForm.AddRightPanelControl(tabControl, WidthAdjust.FullWidth);

            // The basic view is taken from the virtual GetBasicViewControl, so a derived device
            // can replace it without overriding GetMainForm.
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }

        // Returns the simplified view. Both branches add the same RF Status, Interlock, Faults and
        // Warnings lamps. The only difference is Out Of Setpoint: with dual pulsing it is a dual
        // indicator whose second getter reads byte 2, bit 6, while the standard view reads only
        // byte 0, bit 7.
        public virtual Control GetBasicViewControl()
        {            
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);
                basicView.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                // Faults and Warnings are the only lamps here given true as a fourth argument. The
                // same pattern is used in GetIndicatorBoxes.
                basicView.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); });
                return basicView;
            }
            else
            {
                BasicViewStandardControl basicViewStandard = new BasicViewStandardControl(this);
                basicViewStandard.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                basicViewStandard.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                basicViewStandard.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                basicViewStandard.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                basicViewStandard.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                return basicViewStandard;
            }
        }

        // Builds the left-panel boxes in a fixed order: RF Status, Operation Status, Enabled
        // Features, then Dual Pulsing if that feature is on, then Limits in VFPMode.AE. Out Of
        // Setpoint, Tuning and Tuned appear in Operation Status only without dual pulsing. With
        // dual pulsing they move into the dual box, together with Tuning Enabled, so no lamp is
        // listed twice.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorBoxes = new List<UserControl>();

            IndicatorBoxBaseControl indBox1 = new IndicatorBoxBaseControl("RF Status");
            indBox1.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
            indBox1.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
            indicatorBoxes.Add(indBox1);

            IndicatorBoxBaseControl indBox2 = new IndicatorBoxBaseControl("Operation Status");
            indBox2.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
            indBox2.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
            // CEX Locked reads byte 3, bit 7, next to CEX Enabled at byte 3, bit 4 in the features
            // box. Both are shown only when Features.CEX is set.
            if (Features.CEX)
            {
                indBox2.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); });
            }
            if (!Features.DualPulsing)
            {
                indBox2.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                if (Features.Tuning)
                {
                    // This lamp uses GetTuningIndicatorOn, which combines three bits, rather than
                    // a single-bit lambda.
                    indBox2.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                    indBox2.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); });
                }
            }
            // Protection Limit is added regardless of features and reads byte 2, bit 5.
            indBox2.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); });
            indicatorBoxes.Add(indBox2);


            IndicatorBoxBaseControl indBox3 = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                indBox3.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); });
            }
            if (Features.CEX)
            {
                indBox3.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); });
            }
            // Tuning Enabled sits here only without dual pulsing. In dual-pulsing mode the dual
            // box shows it for both states instead.
            if (!Features.DualPulsing && Features.Tuning)
            {
                indBox3.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); });
            }
            if (Features.ArcManagement)
            {
                indBox3.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); });
            }
            // HALO is the one lamp in this box driven by a feature flag instead of the snapshot,
            // so it cannot change while the device runs.
            indBox3.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);
            indBox3.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); });
            indicatorBoxes.Add(indBox3);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dpIndBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // For each dual indicator, the first getter reads byte 0 or 1 and the second reads
                // byte 2. Out Of Setpoint is (0,7)/(2,6), Tuning Enabled (1,4)/(2,7), and Tuned
                // (0,0)/(2,0).
                dpIndBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); });
                    if (Features.Tuning)
                    {
                        dpIndBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); });
                        // The two tuning getters differ only in which bits give "in tuning" and
                        // "tuned". Both take RF-on from byte 0, bit 5.
                        dpIndBox.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                        dpIndBox.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); });
                    }
                indicatorBoxes.Add(dpIndBox);
            }

            // The "Limits" box reads the ControlLoopStatus snapshot rather than ProcessStatus, and
            // it is only shown in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl indBoxAE = new IndicatorBoxBaseControl("Limits");
                // The Limits bits come from ControlLoopStatus: byte 0, bits 3, 1 and 4, and byte
                // 1, bit 7.
                indBoxAE.AddIndicator("Output Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 3); });
                indBoxAE.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 1); });
                indBoxAE.AddIndicator("DC Power Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); });
                indBoxAE.AddIndicator("Buck Duty Cycle Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 7); });

                indicatorBoxes.Add(indBoxAE);
            }


            return indicatorBoxes;
        }

        // Returns one bit of the ProcessStatus snapshot. It returns false when GetSnapshotValue
        // reports no value, so lamps show off rather than stale data. valByte must index inside
        // the returned array. Callers here use bytes 0 to 3, so the snapshot must hold at least
        // four bytes. valBit is 0 to 7.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] values;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out values))
            {
                // Shifting brings the wanted bit to position 0, and masking with 0x01 isolates it.
                // Example: values[0] = 0x25 (0010 0101) with valBit 5 gives 0x25 >> 5 = 1, and 1 &
                // 1 = 1, so the result is true. With valBit 1 it gives 0x12 & 1 = 0, so false.
                if (((values[valByte] >> valBit) & 0x01) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        // Same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot. It too returns false when no snapshot value is available. Only the Limits box
        // uses it, reading bytes 0 and 1.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] values;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out values))
            {
                if (((values[valByte] >> valBit) & 0x01) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        // The Tuning lamp is lit only while tuning is enabled (byte 1, bit 4), RF is on (byte 0,
        // bit 5) and the tuned flag (byte 0, bit 0) is still clear. The lamp therefore goes dark
        // once tuning completes or RF is switched off.
        protected virtual bool GetTuningIndicatorOn()
        {
            // This method reads through the Snapshot indexer directly, not GetSnapshotValue. It
            // therefore has none of the false-when-absent handling of GetProcessStatusBitValue.
            byte[] values = Snapshot[SnapshotVars.ProcessStatus];
            bool inTuning = ((values[1] >> 4) & 0x01) == 1;
            bool tuned = ((values[0] >> 0) & 0x01) == 1;
            bool rfOn = ((values[0] >> 5) & 0x01) == 1;
            // Example: values[1] = 0x10 and values[0] = 0x20 give inTuning true, rfOn true and
            // tuned false, so the result is true. With values[0] = 0x21, tuned becomes true and
            // the result is false.
            return inTuning && rfOn && !tuned;
        }

        // State-0 counterpart of GetTuningIndicatorOn. The in-tuning flag is byte 2, bit 7 and the
        // tuned flag is byte 2, bit 0. RF-on is still byte 0, bit 5, shared with the other state.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] values = Snapshot[SnapshotVars.ProcessStatus];
            bool inTuning = ((values[2] >> 7) & 0x01) == 1;
            // Masking without a shift reads bit 0. Example: values[2] = 0x80 gives inTuning true
            // and tuned false. With values[0] = 0x20, the result is true.
            bool tuned = ((values[2] & 0x01) == 1);
            bool rfOn = ((values[0] >> 5) & 0x01) == 1;
            return inTuning && rfOn && !tuned;
        }

        // Virtual, so a derived device can replace the configuration flag with a live reading.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Lists the tool windows in a fixed order. The bus command, bus log, configuration,
        // logging, Smith chart and monitor forms are always included. Statistics and FastDAQ are
        // added only when their feature flags are set, and AutoRun always comes last.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> forms = new List<ElvoZo>();
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetConfigurationForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            // When Features.Statistics is off, the list simply skips this form, so later entries
            // move up one place.
            if(Features.Statistics)
            {
                forms.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                forms.Add(GetFastDAQForm());
            }
            forms.Add(GetAutoRunForm());
            return forms;
        }

        // Each command is a tuple of label, a Func<int> callback and two images. Reset and
        // RestoreFactoryDefaults are passed as method groups, so they run only when the command is
        // invoked.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> cmds = new List<Tuple<string, Func<int>, Image, Image>>();
            // Reset supplies the same resource for both image slots.
            cmds.Add(new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset));
            // Restore Factory Defaults passes null for both images, so whatever shows the command
            // must accept a command without images.
            cmds.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));


            return cmds;
        }
    }
}
