/*
 * Builds the user interface for this device: the main window layout, a compact basic view, the
 * status indicator boxes, and the lists of tool forms and commands the host shows. GetMainForm is
 * the entry point. It fills the left panel from GetIndicatorBoxes, then the center and right
 * panels, and finally takes the basic view from GetBasicViewControl. Almost every indicator is a
 * delegate that tests one bit of the ProcessStatus or ControlLoopStatus snapshot each time it is
 * evaluated. Which controls and indicators appear depends on Features flags (DualPulsing, Tuning,
 * Pulsing, CEX, ArcManagement, Statistics, FastDAQ) and on AppStatus.VFP_MODE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    // 7434766 Rev A00
    internal partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing,
        ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, 
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, 
        IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, 
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, 
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, 
        IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, 
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, 
        IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode,
        IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, 
        IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, ICustomerInternalDataLogging, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, 
        IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, 
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Creates a new StandardLayoutMainVFPForm and all its child controls on every call;
        // nothing is cached. Each control is constructed with this device instance as its data
        // source.
        public override MainVFPForm GetMainForm()
        {
            // The layout object is filled in four areas: power panel, left panel, center panel and
            // right panel. The basic view is attached last.
            StandardLayoutMainVFPForm ret = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl uc_poon = new PowerOnOffUserControl(this);
            ret.SetPowerPanelControl(uc_poon);

            // The left panel gets exactly the boxes GetIndicatorBoxes returns, in list order.
            // Which boxes and indicators exist is therefore decided by the same Features and mode
            // checks used in that method.
            foreach(UserControl uc in GetIndicatorBoxes())
            {
                ret.AddLeftPanelControl(uc);
            }

            // These center controls leave State unset. This differs from the copies in the "State
            // 0" sub-tab below, which set State = 0 explicitly.
            FrequencyReadoutSingleDualPulsingControl uc_fro = new FrequencyReadoutSingleDualPulsingControl(this);
            ret.AddCenterPanelControl(uc_fro, WidthAdjust.FullWidth);

            PowerReadoutSingleDualPulsingControl uc_pfr = new PowerReadoutSingleDualPulsingControl(this);
            ret.AddCenterPanelControl(uc_pfr, WidthAdjust.FullWidth);

            // Control mode and regulation mode are the only center controls added with
            // WidthAdjust.HalfWidth, and they are added one after the other.
            ControlModeUserControl uc_cm = new ControlModeUserControl(this);
            ret.AddCenterPanelControl(uc_cm, WidthAdjust.HalfWidth);

            RegulationModeUserControl uc_rm = new RegulationModeUserControl(this);
            ret.AddCenterPanelControl(uc_rm, WidthAdjust.HalfWidth);

            SetpointUserControl uc_sp = new SetpointUserControl(this);
            ret.AddCenterPanelControl(uc_sp, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl uc_as = new ExternalReadbackBiasControl(this);
            ret.AddCenterPanelControl(uc_as, WidthAdjust.FullWidth);

            // Tabs of the "Info" control are added in call order. "Statistics" sits between "Info"
            // and "Status" only when VFP_MODE is VFPMode.AE.
            DeviceInfoBaseControl uc_info = new DeviceInfoBaseControl();
            UnitInfoControl uc_ui = new UnitInfoControl(this);
            uc_info.AddTab("Info", uc_ui);
            // The statistics tab exists only in ALTEVEL mode, so tab positions after "Info" shift
            // depending on the mode.
            if(AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl uc_ams = new FenneRoControl(this);
                uc_info.AddTab("Statistics", uc_ams);
            }
            ProcessStatusControl uc_ps = new ProcessStatusControl(this);
            uc_info.AddTab("Status", uc_ps);
            FaultsWarningsControl uc_fw = new FaultsWarningsControl(this);
            uc_info.AddTab("Faults", uc_fw);

            // The sub-tab control gets its tabs aligned to the right. It always holds "Unit Info"
            // and, with DualPulsing, a second "State 0" tab.
            MainFormSubTabControl subtabs = new MainFormSubTabControl();
            subtabs.Alignment = TabAlignment.Right;
            subtabs.AddTab("Unit Info", uc_info);

            // The State 0 tab duplicates the frequency readout, power readout and setpoint
            // controls, adds a dual-pulsing regulation mode control, and sets State = 0 on each.
            // Without DualPulsing, none of these controls are created.
            if(Features.DualPulsing)
            {
                MainFormFlowLayout uc_state0 = new MainFormFlowLayout();
                uc_state0.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl uc_fro_state_0 = new FrequencyReadoutSingleDualPulsingControl(this);
                // State is assigned before the control is handed to AddControl, so each control is
                // configured for state 0 by the time it is placed.
                uc_fro_state_0.State = 0;
                uc_state0.AddControl(uc_fro_state_0, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl uc_pfr_state_0 = new PowerReadoutSingleDualPulsingControl(this);
                uc_pfr_state_0.State = 0;
                uc_state0.AddControl(uc_pfr_state_0, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl uc_rm_state_0 = new RegulationModeDualPulsingControl(this);
                uc_rm_state_0.State = 0;
                uc_state0.AddControl(uc_rm_state_0, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingControl uc_sp_state_0 = new SetpointDualLevelPulsingControl(this);
                uc_sp_state_0.State = 0;
                uc_state0.AddControl(uc_sp_state_0, WidthAdjust.FullWidth);

                subtabs.AddTab("State 0", uc_state0);
            }

            // The whole sub-tab control, including the optional State 0 tab, goes into the right
            // panel as one full-width control.
            ret.AddRightPanelControl(subtabs, WidthAdjust.FullWidth);

            ret.AddBasicViewControl(GetBasicViewControl());

            return ret;
        }

        // Returns one of two basic view classes depending on Features.DualPulsing. Both branches
        // use the same process-status bits for RF Status, Interlock, Faults and Warnings. Derived
        // device classes can override this because it is virtual.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl ret = new BasicViewDualPulsingControl(this);
                // Each indicator gets a label, a color, a bit-reading delegate and a flag. Only
                // the Faults and Warnings indicators pass true as the last argument, here and in
                // GetIndicatorBoxes.
                ret.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
                ret.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
                ret.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                ret.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                // The dual indicator takes two readers: byte 0 bit 7 for the first LED and byte 2
                // bit 6 for the second. This is the same pair used for "Out Of Setpoint" in the
                // Dual Pulsing indicator box.
                ret.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false);

                return ret;
            }
            else
            {
                // The standard view has a single "Out Of Setpoint" LED on byte 0 bit 7, with no
                // second reader.
                BasicViewStandardControl ret = new BasicViewStandardControl(this);
                ret.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
                ret.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
                ret.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                ret.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                ret.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false);

                return ret;
            }
        }

        // Assembles up to four boxes in this order: "RF Status", "Operation Status", "Enabled
        // Features", then "Dual Pulsing" when DualPulsing is on, then "Limits" when VFP_MODE is
        // VFPMode.AE. With DualPulsing, the setpoint, ramping and tuning indicators move out of
        // "Operation Status" into the dual box, so they are not shown twice.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> ret = new List<UserControl>();

            IndicatorBoxBaseControl rf_status = new IndicatorBoxBaseControl("RF Status");
            rf_status.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false);
            rf_status.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false);
            ret.Add(rf_status);

            IndicatorBoxBaseControl operation_status = new IndicatorBoxBaseControl("Operation Status");
            operation_status.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            operation_status.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            // "CEX Locked" reads byte 3 bit 7. The "CEX Enabled" indicator further down reads byte
            // 3 bit 4, so both CEX bits live in status byte 3.
            if(Features.CEX)
            {
                operation_status.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false);
            }
            // These single-state indicators are skipped with DualPulsing, because the Dual Pulsing
            // box shows them with a second reader.
            if(!Features.DualPulsing)
            {
                operation_status.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false);
                operation_status.AddIndicator("Frequency Ramping", LEDColor.Green, () => GetProcessStatusBitValue(1, 1), false);
                if (Features.Tuning)
                {
                    // "Tuning" combines three bits through GetTuningIndicatorOn instead of reading
                    // a single bit. It needs Features.Tuning as well as the non-dual-pulsing
                    // branch.
                    operation_status.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false);
                    operation_status.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false);
                }
            }
            if(Features.Pulsing)
            {
                operation_status.AddIndicator("Pulse Ramping", LEDColor.Green, () => GetProcessStatusBitValue(0, 4), false);
            }
            operation_status.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false);
            ret.Add(operation_status);

            IndicatorBoxBaseControl enabled_features = new IndicatorBoxBaseControl("Enabled Features");
            if(Features.Pulsing)
            {
                enabled_features.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false);
            }
            if(Features.CEX)
            {
                enabled_features.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false);
            }
            // "Tuning Enabled" appears here only without DualPulsing. With DualPulsing, the same
            // byte 1 bit 4 is shown in the dual box, paired with byte 2 bit 7.
            if(!Features.DualPulsing && Features.Tuning)
            {
                enabled_features.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false);
            }
            if (Features.ArcManagement)
            {
                enabled_features.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false);
            }
            // Unlike its neighbours, "HALO" reflects the Features.HALO flag, not a device status
            // bit, so it does not change with snapshot updates.
            enabled_features.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false);
            enabled_features.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false);
            
            ret.Add(enabled_features);

            // Every dual indicator here pairs a first reader with a second one. Out Of Setpoint
            // uses (0,7)/(2,6), Tuning Enabled (1,4)/(2,7), Tuned (0,0)/(2,0) and Frequency
            // Ramping (1,1)/(1,2).
            if(Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl indicatorBoxDualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Bit pairs in this box must stay consistent with GetTuningState0IndicatorOn and
                // GetBasicViewControl, which read the same byte 2 positions.
                indicatorBoxDualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false);
                if(Features.Tuning)
                {
                    indicatorBoxDualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false);
                    indicatorBoxDualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false);
                    indicatorBoxDualPulsing.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false);
                }
                indicatorBoxDualPulsing.AddDualIndicator("Frequency Ramping", LEDColor.Green, () => GetProcessStatusBitValue(1, 1), () => GetProcessStatusBitValue(1, 2), false);

                ret.Add(indicatorBoxDualPulsing);
            }

            // The limits box is added only in ALTEVEL mode and reads the control-loop status
            // instead of process status.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The Limits indicators read bits 0, 2, 4 and 6 of control-loop byte 0 and bits 2
                // and 4 of byte 1.
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false);
                limits.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false);
                limits.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false);
                limits.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false);
                limits.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false);
                limits.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4), false);
                ret.Add(limits);
            }

            return ret;
        }

        // Returns false when GetSnapshotValue reports no ProcessStatus value. Otherwise it shifts
        // the chosen byte right by valBit and masks the lowest bit. valByte must index inside the
        // returned array; every caller in this class uses bytes 0 to 3 and bits 0 to 7.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] status))
            {
                // Example: status[3] = 0x60 and the call (3, 5) gives (0x60 >> 5) & 1 = 3 & 1 = 1,
                // so true. The call (3, 6) gives (0x60 >> 6) & 1 = 1, also true. So Faults and
                // Warnings would both light.
                return ((status[valByte] >> valBit) & 1) == 1;
            }
            // Any missing snapshot turns every indicator built on this method off, not into an
            // error.
            return false;
        }

        // Same bit test as GetProcessStatusBitValue but over the control-loop status snapshot,
        // which feeds the ALTEVEL-mode "Limits" box; it also returns false when no value is
        // available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] status))
            {
                return ((status[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        // Reads ProcessStatus through the Snapshot indexer directly instead of GetSnapshotValue,
        // so it has no false path for a missing value. It is on only while tuning is enabled (byte
        // 1 bit 4), RF is on (byte 0 bit 5) and the tuned bit (byte 0 bit 0) is clear.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] status = Snapshot[SnapshotVars.ProcessStatus];
            bool active = (((status[1] >> 4) & 1) == 1);
            bool tuned = ((status[0] & 1) == 1);
            bool rf = (((status[0] >> 5) & 1) == 1);
            // Example: status[1] = 0x10 and status[0] = 0x20 give active = true, rf = true and
            // tuned = false, so the result is true. With status[0] = 0x21 the tuned bit is set and
            // the result becomes false.
            return active && rf && !tuned;
        }

        // Same rule as GetTuningIndicatorOn, but with the enable and tuned bits taken from byte 2
        // (bit 7 and bit 0). The RF bit is still byte 0 bit 5, shared with the other reader.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] status = Snapshot[SnapshotVars.ProcessStatus];
            // Example: status[2] = 0x80 and status[0] = 0x20 give true. status[2] = 0x81 marks it
            // tuned, so the result is false.
            bool active = (((status[2] >> 7) & 1) == 1);
            bool tuned = ((status[2] & 1) == 1);
            bool rf = (((status[0] >> 5) & 1) == 1);
            return active && rf && !tuned;
        }

        // Virtual, so a derived device can replace the feature-flag check with a live status test.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Returns newly created forms from the Get...Form methods, in this fixed order. Statistics
        // and FastDAQ forms are added only when their Features flags are set, so list positions
        // after GetAutoRunForm shift with those flags.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> ret = new List<ElvoZo>();

            ret.Add(GetAEBusCmdForm());
            ret.Add(GetAEBusLogForm());
            ret.Add(GetConfigurationForm());
            ret.Add(GetLoggingForm());
            ret.Add(GetSmithChartForm());
            ret.Add(GetMonitorForm());
            ret.Add(GetAutoRunForm());
            // The conditional adds sit between the AutoRun form and the customer data logging
            // form. That means the customer data logging form is always last.
            if(Features.Statistics) ret.Add(GetStatisticsForm());
            if(Features.FastDAQ) ret.Add(GetFastDAQForm());
            ret.Add(GetCustomerDataLoggingForm());

            return ret;
        }

        // Each tuple holds a label, a Func<int> to run, and two images. RestoreFactoryDefaults is
        // passed as a method group, so it runs only when the host invokes the delegate, not when
        // this list is built. Both images are null here.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> ret = new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
            };
            return ret;
        }

        // Unlike the standard list, all seven advanced forms are included unconditionally. Each
        // getter runs once while the collection initializer builds the list.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            List<ElvoZo> ret = new List<ElvoZo>()
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetSweepLogForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetEasyButtonForm(),
            };
            return ret;
        }
    }
}
