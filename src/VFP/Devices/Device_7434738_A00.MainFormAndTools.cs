/*
 * Builds the operator interface for one device model: the main window layout, its status
 * indicators, and the lists of standard and advanced tool forms and commands. GetMainForm
 * assembles a standard-layout form from readout, mode and setpoint controls, each given this
 * device. It fills the left panel from GetIndicatorBoxes and the basic view from
 * GetBasicViewControl. Each indicator is a delegate that its control calls later; the delegates
 * read single bits from the latest ProcessStatus or ControlLoopStatus snapshot arrays. The
 * Features flags and AppStatus.VFP_MODE decide which indicators, tabs and tools appear, so one
 * class yields different layouts per configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.AEBusLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434738_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation,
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
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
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
        ITuningLogDualPulsing,
        ITuningLog,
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
        // Builds a new form on every call; nothing here caches it. Center-panel controls appear in
        // the order they are added, and each gets its own width setting. The two HalfWidth mode
        // controls are added back to back so they can share a row. The right panel and basic view
        // are filled only after the center panel is complete.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm form = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl pwrCtrl = new PowerOnOffUserControl(this);
            form.SetPowerPanelControl(pwrCtrl);

            // Boxes are added in list order, so the order built in GetIndicatorBoxes is the order
            // shown in the left panel.
            foreach (UserControl ctrl in GetIndicatorBoxes())
            {
                form.AddLeftPanelControl(ctrl);
            }

            FrequencyReadoutSingleDualPulsingControl setControl = new FrequencyReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(setControl, WidthAdjust.FullWidth);

            PhaseReadoutSingleDualPulsingControl phsControl = new PhaseReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(phsControl, WidthAdjust.FullWidth);

            PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl pwrReadout = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl(this);
            form.AddCenterPanelControl(pwrReadout, WidthAdjust.FullWidth);

            OutputVoltageCurrentDualPulsingControl fvReadout = new OutputVoltageCurrentDualPulsingControl(this);
            form.AddCenterPanelControl(fvReadout, WidthAdjust.FullWidth);

            ControlModeUserControl cntrlModeCtrl = new ControlModeUserControl(this);
            form.AddCenterPanelControl(cntrlModeCtrl, WidthAdjust.HalfWidth);

            RegulationModeUserControl regModeCtrl = new RegulationModeUserControl(this);
            form.AddCenterPanelControl(regModeCtrl, WidthAdjust.HalfWidth);

            SetpointDualLevelPulsingCurrentRegulationControl setpntCtrl = new SetpointDualLevelPulsingCurrentRegulationControl(this);
            // The main center setpoint control is bound to state 1. Its state-0 counterpart is
            // created only in the dual-pulsing tab further down, so without dual pulsing only
            // state 1 is editable here.
            setpntCtrl.State = 1;
            form.AddCenterPanelControl(setpntCtrl, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl rdbkBiasCtrl = new ExternalReadbackBiasControl(this);
            form.AddCenterPanelControl(rdbkBiasCtrl, WidthAdjust.FullWidth);

            // Tabs are nested: Info, Statistics, Status and Faults live inside infoControl.
            // infoControl is itself the "Unit Info" tab of infoTabControl, which goes into the
            // right panel.
            DeviceInfoBaseControl infoControl = new DeviceInfoBaseControl();

            UnitInfoControl unitInfoControl = new UnitInfoControl(this);
            infoControl.AddTab("Info", unitInfoControl, false);

            // The Statistics tab only appears in ALTEVEL mode, so tab order differs between modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl fenneRoControl = new FenneRoControl(this);
                infoControl.AddTab("Statistics", fenneRoControl, false);
            }

            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            infoControl.AddTab("Status", processStatusControl, false);

            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            infoControl.AddTab("Faults", faultsWarningsControl, false);

            MainFormSubTabControl infoTabControl = new MainFormSubTabControl();
            // Right alignment puts the outer tab headers on the right edge of the right panel,
            // beside the nested info tabs.
            infoTabControl.Alignment = TabAlignment.Right;
            infoTabControl.AddTab("Unit Info", infoControl, false);

            // With dual pulsing, a second set of readout, regulation mode and setpoint controls is
            // built with State = 0 and added as a "State 0" tab, mirroring the center-panel
            // controls. Without dual pulsing, the right panel holds only the Unit Info tab.
            if (Features.DualPulsing)
            {
                // State 0
                MainFormFlowLayout state0 = new MainFormFlowLayout();
                // RightToLeft makes the state-0 controls flow from the right edge, so the
                // HalfWidth regulation mode control lines up differently from the center panel.
                state0.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl setReadoutState0 = new FrequencyReadoutSingleDualPulsingControl(this);
                setReadoutState0.State = 0;
                state0.AddControl(setReadoutState0, WidthAdjust.FullWidth);

                PhaseReadoutSingleDualPulsingControl phsReadoutState0 = new PhaseReadoutSingleDualPulsingControl(this);
                phsReadoutState0.State = 0;
                state0.AddControl(phsReadoutState0, WidthAdjust.FullWidth);

                PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl pwrReadoutState0 = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl(this);
                pwrReadoutState0.State = 0;
                state0.AddControl(pwrReadoutState0, WidthAdjust.FullWidth);

                OutputVoltageCurrentDualPulsingControl fvReadoutState0 = new OutputVoltageCurrentDualPulsingControl(this);
                fvReadoutState0.State = 0;
                state0.AddControl(fvReadoutState0, WidthAdjust.FullWidth);

                // State 0 uses the dual-pulsing regulation mode control rather than
                // RegulationModeUserControl. It has no control mode or readback bias control,
                // because those exist only once in the center panel.
                RegulationModeDualPulsingControl regModeCtrlState0 = new RegulationModeDualPulsingControl(this);
                regModeCtrlState0.State = 0;
                state0.AddControl(regModeCtrlState0, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingCurrentRegulationControl setpntCtrlState0 = new SetpointDualLevelPulsingCurrentRegulationControl(this);
                setpntCtrlState0.State = 0;
                state0.AddControl(setpntCtrlState0, WidthAdjust.FullWidth);

                infoTabControl.AddTab("State 0", state0, false);
                
            }

            // Added after the optional State 0 tab, so the tab control is complete when it is
            // placed.
            form.AddRightPanelControl(infoTabControl, WidthAdjust.FullWidth);

            // Basic View
            form.AddBasicViewControl(GetBasicViewControl());

            return form;
        }

        // Virtual, so a derived model can supply its own basic view. Features.DualPulsing picks
        // the dual or the standard variant. Both variants read the same ProcessStatus bits as the
        // left-panel boxes. For example, RF Status is byte 0 bit 5, so a byte 0 of 0x20 lights it
        // and 0x00 leaves it dark.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                // Dual Pulsing Basic View
                BasicViewDualPulsingControl ctrl = new BasicViewDualPulsingControl(this);
                ctrl.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                ctrl.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                ctrl.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                ctrl.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                // The second getter gives the state-0 level of Out Of Setpoint from byte 2 bit 6.
                // The standard variant below uses only byte 0 bit 7.
                ctrl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); });
                return ctrl;
            }
            else
            {
                // Standard Basic View
                BasicViewStandardControl ctrl = new BasicViewStandardControl(this);
                ctrl.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                ctrl.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                ctrl.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                ctrl.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                ctrl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                return ctrl;
            }
        }

        // Builds boxes in a fixed order: RF Status, Operation Status, Enabled Features, then Dual
        // Pulsing when that feature is on, then Limits only in VFPMode.AE. Some boxes are never
        // empty whatever the feature flags. Operation Status always holds Faults, Warnings and
        // Protection Limit, and Enabled Features always holds HALO and Recipe Enabled.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorBoxes = new List<UserControl>();

            // RF Status
            IndicatorBoxBaseControl rfStatus = new IndicatorBoxBaseControl("RF Status");
            rfStatus.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
            rfStatus.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
            indicatorBoxes.Add(rfStatus);

            // Operation Status
            IndicatorBoxBaseControl operationStatus = new IndicatorBoxBaseControl("Operation Status");
            operationStatus.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
            operationStatus.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
            if (Features.CEX) operationStatus.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); });
            // Out Of Setpoint and the tuning indicators are single-level here only without dual
            // pulsing. With dual pulsing they move to the Dual Pulsing box, paired with their
            // state-0 bits, so none is shown twice.
            if (!Features.DualPulsing)
            {
                operationStatus.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                if (Features.Tuning)
                {
                    operationStatus.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                    operationStatus.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); });
                }
            }
            operationStatus.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); });
            indicatorBoxes.Add(operationStatus);
            
            // Enabled Features
            IndicatorBoxBaseControl enabledFeatures = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing) enabledFeatures.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); });
            if (Features.CEX) enabledFeatures.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); });
            // Tuning Enabled follows the same rule: it appears in this box only when dual pulsing
            // is off. Otherwise it appears in the Dual Pulsing box, paired with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning) enabledFeatures.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); });
            if (Features.ArcManagement) enabledFeatures.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); });
            // HALO reflects the configured feature flag rather than a live status bit. It stays
            // constant while Features is unchanged.
            enabledFeatures.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);            
            enabledFeatures.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); });
            indicatorBoxes.Add(enabledFeatures);
            
            // Dual Pulsing
            if (Features.DualPulsing)
            {
                // Each dual indicator takes two getters. The first reads the bit used in the
                // single-level view; the second reads the state-0 bit in ProcessStatus byte 2.
                IndicatorBoxDualPulsingControl dualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                dualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); });
                if (Features.Tuning)
                {
                    dualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); });
                    dualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                    dualPulsing.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); });
                }
                indicatorBoxes.Add(dualPulsing);
            }

            // Limits
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {   
                // Limits read ControlLoopStatus rather than ProcessStatus, through the separate
                // helper below.
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Output Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 3); });
                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 1); });
                limits.AddIndicator("DC Power Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); });
                limits.AddIndicator("Buck Duty Cycle Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 7); });
                indicatorBoxes.Add(limits);
            }

            return indicatorBoxes;
        }

        // Virtual, so a derived model can remap bits. Returns false both when the snapshot lookup
        // fails and when the bit is clear. valByte must index inside the returned array. Example
        // for Faults (3, 5): val[3] = 0x60 gives 0x60 >> 5 = 3, and 3 & 1 = 1, so true. val[3] =
        // 0x40 gives 2, and 2 & 1 = 0, so false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            // The && short-circuit means val is indexed only after GetSnapshotValue has reported
            // success.
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out val) && (((val[valByte] >> valBit) & 1) == 1))
            {
                return true;
            }
            return false;
        }

        // Same bit test as GetProcessStatusBitValue, but on the ControlLoopStatus snapshot; only
        // the Limits box uses it. Example for Buck Duty Cycle Limit (1, 7): val[1] = 0x80 shifts
        // to 1, so true. val[1] = 0x7F shifts to 0, so false.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out val) && (((val[valByte] >> valBit) & 1) == 1))
            {
                return true;
            }
            return false;
        }

        // Combines three ProcessStatus bits: tuning enabled (byte 1 bit 4), RF on (byte 0 bit 5)
        // and tuned (byte 0 bit 0). The indicator is lit only while tuning is enabled, RF is on
        // and tuned is not yet set. Example: byte 0 = 0x20 and byte 1 = 0x10 give true. Byte 0 =
        // 0x21 sets tuned, so false. Unlike the bit helpers, this reads Snapshot directly without
        // the GetSnapshotValue success check.
        protected virtual bool GetTuningIndicatorOn()
        {
            var processStatus = this.Snapshot[SnapshotVars.ProcessStatus];
            bool tuneModeOn = ((processStatus[1] >> 4) & 1) == 1;
            bool tunedOn = ((processStatus[0] >> 0) & 1) == 1;
            bool rfOn = ((processStatus[0] >> 5) & 1) == 1;

            return tuneModeOn && rfOn && !tunedOn;
        }

        // State-0 form of the same rule. Tuning enabled is byte 2 bit 7 and tuned is byte 2 bit 0.
        // The RF bit (byte 0 bit 5) is shared with the state-1 check. Example: byte 0 = 0x20 and
        // byte 2 = 0x80 give true. Byte 2 = 0x81 gives false, and byte 0 = 0x00 gives false
        // whatever byte 2 holds.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            var processStatus = this.Snapshot[SnapshotVars.ProcessStatus];
            bool tuneModeOn = ((processStatus[2] >> 7) & 1) == 1;
            bool tunedOn = ((processStatus[2] >> 0) & 1) == 1;
            bool rfOn = ((processStatus[0] >> 5) & 1) == 1;

            return tuneModeOn && rfOn && !tunedOn;
        }

        // Virtual, so a derived model can return a live value instead of the feature flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // The list order is the order the host receives the forms. The AE Bus, Configuration,
        // Logging, Smith Chart, Monitor and Auto Run forms are always included. Statistics and
        // Fast DAQ depend on their feature flags, so the list length varies by configuration.
        public override List<ElvoZo> GetStandardToolForms()
        {
            // Standard tool forms, commands, and settings

            List<ElvoZo> forms = new List<ElvoZo>();

            // AE Bus
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());

            // Configuration
            forms.Add(GetConfigurationForm());

            // Logging
            forms.Add(GetLoggingForm());

            // Smith Chart
            forms.Add(GetSmithChartForm());

            // Monitor
            forms.Add(GetMonitorForm());

            // Statistics
            if (Features.Statistics) forms.Add(GetStatisticsForm());

            // Fast DAQ
            if (Features.FastDAQ) forms.Add(GetFastDAQForm());

            // Auto Run
            forms.Add(GetAutoRunForm());

            return forms;
        }

        // Each entry is a label, a Func<int>, and two images. The delegate defers the device call
        // until the host invokes it, and the int result of Reset or RestoreFactoryDefaults is
        // passed back. Reset supplies the same image for both image slots. Restore Factory
        // Defaults supplies null for both.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            // Standard tool forms, commands, and settings

            var commands = new List<Tuple<string, Func<int>, Image, Image>>();

            // Reset
            commands.Add(new Tuple<string, Func<int>, Image, Image>("Reset", delegate
            {
                return Reset();
            }, Properties.Resources.Reset, Properties.Resources.Reset));

            // Restore factory defaults
            commands.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", delegate
            {
                return RestoreFactoryDefaults();
            }, null, null));

            return commands;
        }

        // Unlike the standard list, nothing here depends on a feature flag: all eight forms are
        // added every time, in the order written.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // Advanced tool forms, commands, and settings

            List<ElvoZo> forms = new List<ElvoZo>();

            // Technical
            forms.Add(GetTechnicalForm());

            // EEPROM
            forms.Add(GetEEPROMForm());

            // Config File
            forms.Add(GetConfigFileEditorForm());

            // Reset Statistics
            forms.Add(GetResetStatisticsForm());

            // Solo/Dual
            forms.Add(GetDataLoggingForm());
            forms.Add(GetTuningLogForm());
            forms.Add(GetSweepLogForm());
            forms.Add(GetEasyButtonForm());

            return forms;
        }

        // Always returns an empty list, so this model adds no advanced commands.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            // Advanced tool forms, commands, and settings

            var commands = new List<Tuple<string, Func<int>, Image, Image>>();
            return commands;
        }

        // Virtual so that a derived model can supply a different ALTEVEL Bus log form.
        protected override ElvoZo GetAEBusLogForm()
        {
            // Creates a new log form for this device on every call.
            return new AEBusLogForm(this);
        }
    }
}
