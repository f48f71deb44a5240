/*
 * Builds the operator interface for this device: the main window layout, the LED indicator boxes,
 * and the lists of standard and advanced tool forms and commands. Most indicators are lambdas that
 * read a status byte array from the device snapshot and test one bit, so each lamp shows whatever
 * the latest snapshot holds. Feature flags (dual pulsing, tuning, pulsing, CEX, arc management,
 * statistics, FastDAQ, HALO) and the application mode decide which controls, tabs and lamps are
 * created. With dual pulsing, the single lamps for setpoint, tuning and ramping give way to paired
 * lamps, and a "State 0" readout tab is added. Every control receives this device, which
 * implements the many interfaces on the class, as its data source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using VFP.Lib;
using VFP.Forms;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;


using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;

using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration;

using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;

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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;

using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

using VFP.Properties;

namespace VFP.Devices
{
    #pragma warning disable 1591
    internal partial class Device_7434760_A00 : AEDevice, 
        //Input
        IPowerOnOff, 
        //Readout
        IFrequencyReadoutSingleDualPulsing, 
        IPowerReadoutSingleDualPulsing, 
        IRegulationModeMultiLevelPulsing, 
        IRegulationMode, 
        IControlMode, 
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        //Info
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        //Configuration
        ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IExtendedPINReadOnly,
        IArcConfiguration, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatus, IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, 
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IPSyncInMultiplier, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        //Tools
        //SmithChart
        ISmithChart,
        // Logging
        ILogging,
        //Monitor
        IMonitor,
        //Statistics
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionTimeWindow, IStatisticsParametersDualPulsingTimeWindow,
        //FastDAQ
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        //Advanced Tools
        //Technical
        IPINEdit, IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        //EEPROM
        IEEPROMDigitalSignature, IEEPROM,
        //TuningLog
        ITuningLogDualPulsing, ITuningLog,
        //SweepLog
        ISweepLog,
        //ResetStatistics
        IResetStatistics,
        //DataLogging
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        //ConfigFile
        IConfigFile,
        //EasyButton
        IEasyButtonConfigFile, IEasyButton,
        //AutoRun
        IAutoRunDualPulsing, IAutoRun
    {
        // Assembles the main window from four regions: the power panel, the left column of
        // indicator boxes from GetIndicatorBoxes, the centre readouts and inputs, and a right-hand
        // tab set. The basic view from GetBasicViewControl is attached at the end. A new form and
        // new controls are built on every call.
        public override MainVFPForm GetMainForm()
        {
            var main = new StandardLayoutMainVFPForm(this);

            // The power on/off control is placed in its own panel, separate from the centre
            // column.
            var powerControl = new PowerOnOffUserControl(this);
            main.SetPowerPanelControl(powerControl);
            // The boxes arrive already filtered by feature flags and mode, so this loop adds
            // whatever GetIndicatorBoxes chose, from three up to five boxes.
            foreach (var ctrl in GetIndicatorBoxes())
            {
                main.AddLeftPanelControl(ctrl);
            }
            // These are the single-level readouts, with no State set. The dual-pulsing block below
            // builds second instances of the same readout types for state 0.
            var freqReadout = new FrequencyReadoutSingleDualPulsingControl(this);
            main.AddCenterPanelControl(freqReadout, Forms.Common.WidthAdjust.FullWidth);
            var powerReadout = new PowerReadoutSingleDualPulsingControl(this);
            main.AddCenterPanelControl(powerReadout, Forms.Common.WidthAdjust.FullWidth);

            // Control mode and regulation mode are both given HalfWidth, unlike the FullWidth
            // controls around them.
            var controlModeControl = new ControlModeUserControl(this);
            main.AddCenterPanelControl(controlModeControl, Forms.Common.WidthAdjust.HalfWidth);

            var regulationModeControl = new RegulationModeUserControl(this);
            main.AddCenterPanelControl(regulationModeControl, Forms.Common.WidthAdjust.HalfWidth);

            var setpointControl = new SetpointUserControl(this);
            main.AddCenterPanelControl(setpointControl, Forms.Common.WidthAdjust.FullWidth);

            // The external readback bias control is always added here; no feature flag is checked.
            var externalReadbackBiasControl = new ExternalReadbackBiasControl(this);
            main.AddCenterPanelControl(externalReadbackBiasControl, Forms.Common.WidthAdjust.FullWidth);

            // Inner tab set for unit information. It is later nested as one tab of the outer
            // right-hand tab control.
            var tabControl = new DeviceInfoBaseControl();
            var unitInfo = new UnitInfoControl(this);
            tabControl.AddTab("Info", unitInfo);
            // The "Statistics" tab is created only when the application runs in AE mode. In other
            // modes the inner tabs are Info, Status and Faults.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var aemode = new FenneRoControl(this);
                tabControl.AddTab("Statistics", aemode);
            }
            var processStatus = new ProcessStatusControl(this);
            tabControl.AddTab("Status", processStatus);
            var faultWarnings = new FaultsWarningsControl(this);
            tabControl.AddTab("Faults", faultWarnings);

            // The outer tab control has its tabs on the right side. "Unit Info" is always its
            // first tab, and "State 0" is appended only for dual pulsing.
            var infoTabs = new MainFormSubTabControl();
            infoTabs.Alignment = TabAlignment.Right;
            infoTabs.AddTab("Unit Info", tabControl);

            // In dual pulsing, a second set of frequency, power, regulation-mode and setpoint
            // controls is built for the other pulse state. These go in a right-to-left flow layout
            // on their own tab.
            if (Features.DualPulsing) //show if dual pulsing
            {
                var states1 = new MainFormFlowLayout();
                states1.FlowDirection = FlowDirection.RightToLeft;

                var dualFreqReadout1 = new FrequencyReadoutSingleDualPulsingControl(this);
                // State is set right after construction and before the control is added, so each
                // of these four controls is tied to state 0 rather than the default state used by
                // the centre-panel readouts.
                dualFreqReadout1.State = 0;
                states1.AddControl(dualFreqReadout1, Forms.Common.WidthAdjust.FullWidth);
                var dualPowerReadout1 = new PowerReadoutSingleDualPulsingControl(this);
                dualPowerReadout1.State = 0;
                states1.AddControl(dualPowerReadout1, Forms.Common.WidthAdjust.FullWidth);
                var dualRegMode1 = new RegulationModeDualPulsingControl(this);
                dualRegMode1.State = 0;
                states1.AddControl(dualRegMode1, Forms.Common.WidthAdjust.HalfWidth);
                var dualSetpoint1 = new SetpointDualLevelPulsingControl(this);
                dualSetpoint1.State = 0;
                states1.AddControl(dualSetpoint1, Forms.Common.WidthAdjust.FullWidth);
                infoTabs.AddTab("State 0", states1);
            }

            main.AddRightPanelControl(infoTabs, Forms.Common.WidthAdjust.FullWidth);
            // Both layouts share the same basic view, chosen by GetBasicViewControl according to
            // the dual-pulsing flag.
            main.AddBasicViewControl(GetBasicViewControl());
            return main;
        }


        // Returns a compact status view with the core lamps from the process-status snapshot. The
        // RF Status, Interlock Status, Faults and Warnings lamps use the same byte/bit pairs in
        // both branches. Only the Out Of Setpoint lamp changes between a single and a dual
        // indicator.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing) //show if dual pulsing
            {
                var basicview = new BasicViewDualPulsingControl(this);
                // RF Status is byte 0 bit 5 and Interlock Status is byte 1 bit 7. For example, a
                // byte 0 value of 0x20 gives 0x20 >> 5 & 1 = 1, so the RF lamp is on.
                basicview.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                basicview.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                // Faults and Warnings pass an extra true, which the Out Of Setpoint lamp in this
                // view does not pass.
                basicview.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                basicview.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                // The dual lamp pairs byte 0 bit 7 with byte 2 bit 6 for the second state. It
                // takes the same false and 1000 arguments as the paired lamps in the Dual Pulsing
                // indicator box.
                basicview.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicview;
            }
            else
            {
                var basicview = new BasicViewStandardControl(this);
                basicview.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
                basicview.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
                basicview.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
                basicview.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
                // In the non-pulsing view, Out Of Setpoint reads only byte 0 bit 7.
                basicview.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                return basicview;
            }
        }

        //virutal so child classes can add the leds
        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Builds the left-panel indicator boxes in display order: RF Status, Operation Status,
            // Enabled Features, then Dual Pulsing if that feature is on, then Limits in AE mode.
            var boxes = new List<UserControl>();

            var rf = new IndicatorBoxBaseControl("RF Status");
            rf.AddIndicator("RF Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); });
            rf.AddIndicator("Interlock Status", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); });
            boxes.Add(rf);

            // Operation Status always has Faults, Warnings and Protection Limit. The other lamps
            // depend on the CEX, dual-pulsing, tuning and pulsing flags.
            var oper = new IndicatorBoxBaseControl("Operation Status");
            oper.AddIndicator("Faults", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
            oper.AddIndicator("Warnings", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
            if (Features.CEX)
                oper.AddIndicator("CEX Locked", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); });
            // These single lamps are skipped in dual pulsing, because the Dual Pulsing box below
            // shows the same bits paired with their second-state bits.
            if (!Features.DualPulsing) //hide if dual pulsing
            {
                oper.AddIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); });
                oper.AddIndicator("Frequency Ramping", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); });
                if (Features.Tuning)
                {
                    // The Tuning lamp is a composite of three bits computed by
                    // GetTuningIndicatorOn, not a single-bit lambda.
                    oper.AddIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn);
                    oper.AddIndicator("Tuned", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); });
                }
            }
            if (Features.Pulsing)
                oper.AddIndicator("Pulse Ramping", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 4); });
            oper.AddIndicator("Protection Limit", Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); });
            boxes.Add(oper);

            // The Enabled Features box may end up holding only the HALO and Recipe Enabled lamps
            // if the pulsing, CEX, tuning and arc flags are all off.
            var enabledfeatures = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                enabledfeatures.AddIndicator("Pulsing Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); });
            if (Features.CEX)
                enabledfeatures.AddIndicator("CEX Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); });
            // Tuning Enabled is left out here in dual pulsing, because the Dual Pulsing box shows
            // it paired with byte 2 bit 7.
            if (!Features.DualPulsing) //hide if dual pulsing
            {
                if (Features.Tuning)
                    enabledfeatures.AddIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); });
            }
            if (Features.ArcManagement)
                enabledfeatures.AddIndicator("Arc Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); });
            // The HALO lamp follows the feature flag, not a snapshot bit, so its state depends
            // only on the device's feature set.
            enabledfeatures.AddIndicator("HALO", Forms.Common.LEDColor.Green, GetHALOEnabledIndicatorOn);
            enabledfeatures.AddIndicator("Recipe Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); });

            boxes.Add(enabledfeatures);

            // Each paired lamp joins a first-state bit with a second-state bit: Out Of Setpoint
            // 0.7/2.6, Tuning Enabled 1.4/2.7, Tuned 0.0/2.0 and Frequency Ramping 1.1/1.2. The
            // Tuning pair instead uses the two composite methods.
            if (Features.DualPulsing) //show if dual pulsing
            {
                var dualpulsingbox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                dualpulsingbox.AddDualIndicator("Out Of Setpoint", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    dualpulsingbox.AddDualIndicator("Tuning Enabled", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    dualpulsingbox.AddDualIndicator("Tuning ", Forms.Common.LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualpulsingbox.AddDualIndicator("Tuned", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                dualpulsingbox.AddDualIndicator("Frequency Ramping", Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, () => { return GetProcessStatusBitValue(1, 2); }, false, 1000);
                boxes.Add(dualpulsingbox);
            }

            //Limits
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Limit lamps read the control-loop status snapshot instead of process status,
                // through GetControlLoopStatusBitValue. They appear only in AE mode.
                var limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Dissipation Limit", Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 1); });
                limits.AddIndicator("PA Current Limit", Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 3); });
                limits.AddIndicator("Reflected Limit", Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 5); });
                limits.AddIndicator("Phantom Limit", Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 3); });
                limits.AddIndicator("Exciter Current Limit", Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 7); });
                boxes.Add(limits);
            }

            // The list is built fresh on each call, so callers get new control instances every
            // time.
            return boxes;
        }

        // Returns true only when the process-status snapshot value is available and bit valBit of
        // byte valByte is 1. If GetSnapshotValue fails, the && short-circuits and the array is
        // never indexed, so the lamp reads as off.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] processValue;
            // Shifting right by valBit and masking with 1 isolates one bit. For example, byte 3 =
            // 0x40 with bit 6 gives 0x40 >> 6 = 1, so Warnings is on, while the same byte with bit
            // 5 gives 0x02 & 1 = 0, so Faults is off.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out processValue) && ((processValue[valByte] >> valBit & 1) == 1);
        }

        // Works the same way as GetProcessStatusBitValue but on the control-loop status snapshot,
        // which feeds the Limits box. An unavailable value yields false.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] clValue;
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out clValue) && ((clValue[valByte] >> valBit & 1) == 1);
        }

        // Combines three process-status bits, which the other indicators read as Tuning Enabled
        // (byte 1 bit 4), RF Status (byte 0 bit 5) and Tuned (byte 0 bit 0). It reads the Snapshot
        // indexer directly instead of going through GetSnapshotValue.
        protected virtual bool GetTuningIndicatorOn()
        {
            //Tuning ON when fp1[4]==1 && fp0[5]==1 && fp0[0]==0
            var spb = Snapshot[SnapshotVars.ProcessStatus];
            // Example: byte 0 = 0x20 and byte 1 = 0x10 gives true && true && !false, so the lamp
            // is on. If byte 0 were 0x21, the Tuned bit would be set and the lamp would go off.
            bool value1 = ((spb[1] >> 4 & 1) == 1);
            bool value0 = ((spb[0] >> 0 & 1) == 1);
            bool value2 = ((spb[0] >> 5 & 1) == 1);
            return value1 && value2 && !value0;
        }
        // This is the second-state partner of GetTuningIndicatorOn in the dual Tuning lamp. It
        // swaps in byte 2 bit 7 (second-state Tuning Enabled) and byte 2 bit 0 (second-state
        // Tuned) but keeps the shared RF bit, byte 0 bit 5.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            //Tuning ON when fp2[7]==1 && fp2[0]==0 && fp0[5]==1
            var spb = Snapshot[SnapshotVars.ProcessStatus];
            // Example: byte 2 = 0x80 and byte 0 = 0x20 gives on. If byte 2 were 0x81, the lamp
            // would be off.
            bool value1 = ((spb[2] >> 7 & 1) == 1);
            bool value0 = ((spb[2] >> 0 & 1) == 1);
            bool value2 = ((spb[0] >> 5 & 1) == 1);
            return value1 && value2 && !value0;
        }
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // The standard tool forms are listed in a fixed order. Statistics and FastDAQ are included
        // only when the device has those features, and AutoRun is always last.
        public override List<ElvoZo> GetStandardToolForms()
        {
            var forms = new List<ElvoZo>();
            forms.Add(GetAEBusCmdForm());
            forms.Add(GetAEBusLogForm());
            forms.Add(GetConfigurationForm());
            forms.Add(GetLoggingForm());
            forms.Add(GetSmithChartForm());
            forms.Add(GetMonitorForm());
            if (Features.Statistics)
                forms.Add(GetStatisticsForm());
            if (Features.FastDAQ)
                forms.Add(GetFastDAQForm());
            forms.Add(GetAutoRunForm());

            return forms;
        }

        // Each tuple holds a display label, a command delegate returning int, and two images.
        // Restore Factory Defaults supplies null for both images, while Reset uses the Reset
        // resource for both.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Reset", this.Reset, Resources.Reset, Resources.Reset),
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", this.RestoreFactoryDefaults, null, null),
            };
        }

        // The advanced tool forms are added unconditionally, unlike the standard list, which is
        // filtered by feature flags.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>() 
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetSweepLogForm(),
                GetEasyButtonForm(),
            };
        }

        // There are no advanced commands for this device, so an empty list is returned; callers
        // always receive a list rather than null.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>();
        }
        
        // Each call creates a new AE bus log form bound to this device; no instance is cached
        // here.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        // Each call creates a new AE bus command form bound to this device, and this is the first
        // entry in the standard tool list.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }
    }
    #pragma warning restore 1591
}
