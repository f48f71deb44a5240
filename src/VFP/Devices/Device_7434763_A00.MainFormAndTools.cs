/*
 * Builds the user interface for one device model. GetMainForm assembles the power panel, the
 * indicator boxes, the center controls, the right-side info tabs and the basic view, while the
 * remaining overrides supply the tool forms and commands offered for this device. Almost every
 * indicator light is a delegate that reads one bit from a byte array in the device snapshot, under
 * SnapshotVars.ProcessStatus or SnapshotVars.ControlLoopStatus, so each light shows whatever the
 * latest snapshot holds when it is polled. Feature flags and AppStatus.VFP_MODE decide which
 * controls, tabs and lights exist. They are checked while the layout is built, so an already built
 * layout does not follow a later flag change; the HALO light is the one exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, // Main
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, // Main
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, // Configuration.Limits
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, // Configuration.SetpointRamping, Configuration.RTC
        IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, // Configuration.Recipe
        IPINReadOnly, IExtendedPINReadOnly, // Configuration.PIN
        IArcConfiguration, IArcConfigurationCustom, IArcStatus, // Configuration.ArcManagement
        ICexControl, // Configuration.CEX
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, // Configuration.Pulsing
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, // Configuration.Frequency
        IUserReadbackFilterConfig, IUserCardLowScale, // Configuration.UserCard
        IDualPulsingParamConsolidated, // Configuration.DualPulsing
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, // Configuration.General
        IIMDControl, // Configuration.IMD
        IDeviceConfig, // Configuration.ConfigFile
        ISyncTech, // Configuration.SyncTech
        ISmithChart, // SmithChart
        ILogging, // Logging
        IMonitor, // Monitor
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, // Statistics
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, // FastDAQ
        IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, // Technical.PIN
        ILoopOperation, IDACSlider, // Technical.ControlLoop
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, // Technical.SPIBusADCData
        IMeasurementData, IMeasurementCorrectionFactors, // Technical.Measurement
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, // Technical.UserCard
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, // Technical.Thermistor
        IRegisterEditorDualPulsing, IDCSectionFPGA, // Technical.DMA
        IMaskedFaultsNVSetState, IMaskedFaultsNV, // Technical.MaskedFaults
        IPerformanceMonitorStatistics, // Technical.PerformanceMonitor
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, // Technical.Fan
        ILEDPanel, // Technical.LEDPanel
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM, // Technical.DCSection
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, // Technical.CEX
        IDCFaultLog, // Technical.DCFaultLog
        IEEPROMDigitalSignature, IEEPROM, // EEPROM
        ITuningLogDualPulsing, ITuningLog, // TuningLog
        ISweepLog, // SweepLog
        IResetStatistics, // ResetStatistics
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, // DataLogging
        IConfigFile, // ConfigFileEditor
        IEasyButtonConfigFile, IEasyButton, // EasyButton
        IAutoRunDualPulsing, IAutoRun // AutoRun
    {
        // Every call creates a new form and new controls, and nothing is cached. The Add calls run
        // in this order, and each control is created with this device as its argument.
        public override MainVFPForm GetMainForm()
        {
            var mainForm = new StandardLayoutMainVFPForm(this);

            // PowerPanelControl
            var powerPanelControl = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerPanelControl);

            // Left Panel
            foreach (var indicatorBox in GetIndicatorBoxes())
            {
                // The boxes arrive already filtered by the feature checks in GetIndicatorBoxes and
                // are added in the order of that list.
                mainForm.AddLeftPanelControl(indicatorBox);
            }

            // Center Panel
            var frequencyReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            // The center controls take this device, and the class declaration lists an interface
            // named after each of them, such as IFrequencyReadoutSingleDualPulsing and
            // IPowerReadoutSingleDualPulsing.
            mainForm.AddCenterPanelControl(frequencyReadoutControl, WidthAdjust.FullWidth);

            var powerReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(powerReadoutControl, WidthAdjust.FullWidth);

            var controlUserControl = new ControlModeUserControl(this);
            // ControlModeUserControl and RegulationModeUserControl are the only HalfWidth controls
            // in the center panel, and they are added one after the other.
            mainForm.AddCenterPanelControl(controlUserControl, WidthAdjust.HalfWidth);

            var regulationModeUserControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regulationModeUserControl, WidthAdjust.HalfWidth);

            var setpointControl = new SetpointUserControl(this);
            mainForm.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);

            var externalReadbackControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(externalReadbackControl, WidthAdjust.FullWidth);

            // Right Panel
            var deviceInfoControl = new DeviceInfoBaseControl();
            // Tabs are added in display order: Info first, then Status and Faults. Because
            // Statistics is inserted only in one mode, the index of Status and Faults differs by
            // one between modes.
            var unitInfoControl = new UnitInfoControl(this);
            deviceInfoControl.AddTab("Info", unitInfoControl, false);

            // The statistics tab exists only in ALTEVEL mode, so the tab order differs between
            // modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var aeStatisticsControl = new FenneRoControl(this);
                deviceInfoControl.AddTab("Statistics", aeStatisticsControl, false);
            }

            var processStatusControl = new ProcessStatusControl(this);
            deviceInfoControl.AddTab("Status", processStatusControl, false);

            var faultControl = new FaultsWarningsControl(this);
            deviceInfoControl.AddTab("Faults", faultControl, false);

            // The whole deviceInfoControl, with all its tabs, becomes a single "Unit Info" tab
            // inside this right-aligned sub-tab control. Its inner tabs are therefore nested one
            // level down.
            var subTabControl = new MainFormSubTabControl();
            subTabControl.Alignment = TabAlignment.Right;
            subTabControl.AddTab("Unit Info", deviceInfoControl, false);
            
            // With dual pulsing, a second copy of the frequency, power, regulation and setpoint
            // controls is built and given State = 0. The copies go into their own "State 0"
            // sub-tab. The center-panel copies get no State assignment.
            if (Features.DualPulsing)
            {
                var state0 = new MainFormFlowLayout();
                // Only this flow layout is set to RightToLeft. The center panel's direction is
                // whatever the main form uses.
                state0.FlowDirection = FlowDirection.RightToLeft;

                var frequencyReadoutControl2 = new FrequencyReadoutSingleDualPulsingControl(this);
                frequencyReadoutControl2.State = 0;
                state0.AddControl(frequencyReadoutControl2, WidthAdjust.FullWidth);

                var powerReadoutControl2 = new PowerReadoutSingleDualPulsingControl(this);
                powerReadoutControl2.State = 0;
                state0.AddControl(powerReadoutControl2, WidthAdjust.FullWidth);

                var regulationModeDualPulsingControl = new RegulationModeDualPulsingControl(this);
                regulationModeDualPulsingControl.State = 0;
                state0.AddControl(regulationModeDualPulsingControl, WidthAdjust.HalfWidth);

                var setpointDualLevelPulsingControl = new SetpointDualLevelPulsingControl(this);
                setpointDualLevelPulsingControl.State = 0;
                state0.AddControl(setpointDualLevelPulsingControl, WidthAdjust.FullWidth);

                // Adding "State 0" after "Unit Info" keeps "Unit Info" as the first sub-tab in
                // both feature configurations.
                subTabControl.AddTab("State 0", state0, false);
            }

            // The sub-tab control is the only right-panel control, so everything on the right is
            // reached through its tabs.
            mainForm.AddRightPanelControl(subTabControl, WidthAdjust.FullWidth);

            // Basic View
            mainForm.AddBasicViewControl(GetBasicViewControl());
            
            return mainForm;
        }

        // Returns a new control on each call, chosen by Features.DualPulsing. Both branches show
        // the same five lights on the same status bits. The only difference is the control type
        // and whether "Out Of Setpoint" is a single or a dual indicator.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                var basicViewControl = new BasicViewDualPulsingControl(this);

                // Each lambda passes a byte index and a bit index into the process status array.
                // For (0, 5), the light is on when bit 5 of byte 0 is set. For example, byte 0 =
                // 0x20 gives (0x20 >> 5) & 1 = 1.
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
                // The first delegate reads byte 0 bit 7, the same bit as the single "Out Of
                // Setpoint" light. The second reads byte 2 bit 6, the same pair used by the dual
                // pulsing indicator box. The last argument is 1000 here, while the single lights
                // use 200.
                basicViewControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, () => { return this.GetProcessStatusBitValue(2, 6); }, false, 1000);

                return basicViewControl;
            }
            else
            {
                var basicViewControl = new BasicViewStandardControl(this);

                // This block mirrors the dual pulsing branch line for line, so any change to a bit
                // position must be made in both branches and in GetIndicatorBoxes.
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
                basicViewControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);

                return basicViewControl;
            }
        }

        // Builds up to five boxes in a fixed order: RF Status, Operation Status, Enabled Features,
        // then Dual Pulsing and Limits when their conditions hold. The first three boxes are
        // always created, even when a conditional block adds none of its optional lights.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            var indicatorBoxes = new List<UserControl>();

            var generalBox = new IndicatorBoxBaseControl("RF Status");
            generalBox.AddIndicator("RF Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
            generalBox.AddIndicator("Interlock Status", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
            indicatorBoxes.Add(generalBox);

            var operationBox = new IndicatorBoxBaseControl("Operation Status");
            operationBox.AddIndicator("Faults", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
            operationBox.AddIndicator("Warnings", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
            if (Features.CEX)
            {
                // "CEX Locked" reads byte 3 bit 7, and "CEX Enabled" below reads byte 3 bit 4.
                // Both are shown only when Features.CEX is set.
                operationBox.AddIndicator("CEX Locked", LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 7); }, false, 200);
            }
            // Without dual pulsing, the setpoint, frequency ramping and tuning lights appear here
            // as single lights. With dual pulsing they move to the Dual Pulsing box as paired
            // lights, so no light appears twice.
            if (!Features.DualPulsing)
            {
                operationBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);
                operationBox.AddIndicator("Frequency Ramping", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 1); }, false, 200);

                if (Features.Tuning)
                {
                    // The tuning light combines three bits in GetTuningIndicatorOn instead of
                    // reading one bit like its neighbours.
                    operationBox.AddIndicator("Tuning ", LEDColor.Green, this.GetTuningIndicatorOn, false, 200);
                    operationBox.AddIndicator("Tuned", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            
            if (Features.Pulsing)
            {
                operationBox.AddIndicator("Pulse Ramping", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 4); }, false, 200);
            }
            // "Protection Limit" is added unconditionally, after every feature-dependent light, so
            // it is always the last light in this box.
            operationBox.AddIndicator("Protection Limit", LEDColor.Orange, () => { return this.GetProcessStatusBitValue(2, 5); }, false, 200);
            indicatorBoxes.Add(operationBox);

            var enableBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                enableBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                enableBox.AddIndicator("CEX Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            // The condition matches the Operation Status box, so "Tuning Enabled" appears here
            // only when the Dual Pulsing box does not show it as a pair.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enableBox.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, false, 200);
            }
            if (Features.ArcManagement)
            {
                enableBox.AddIndicator("Arc Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 6); }, false, 200);
            }
            // The HALO light follows Features.HALO and not any snapshot bit. It is the only light
            // in this file driven by a feature flag, and because it is a delegate, it picks up a
            // flag change at poll time.
            enableBox.AddIndicator("HALO", LEDColor.Green, this.GetHALOEnabledIndicatorOn, false, 200);
            enableBox.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 3); }, false, 200);
            indicatorBoxes.Add(enableBox);

            if (Features.DualPulsing)
            {
                var dualPulsingBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each dual indicator pairs a main-state bit with a State 0 bit. For example,
                // "Tuned" below pairs byte 0 bit 0 with byte 2 bit 0, and "Frequency Ramping"
                // pairs byte 1 bit 1 with byte 1 bit 2.
                dualPulsingBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, () => { return this.GetProcessStatusBitValue(2, 6); }, false, 1000);
                
                if (Features.Tuning)
                {
                    dualPulsingBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, () => { return this.GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // The two tuning delegates apply the same three-bit rule, one for the main
                    // state and one for State 0.
                    dualPulsingBox.AddDualIndicator("Tuning ", LEDColor.Green, this.GetTuningIndicatorOn, this.GetTuningState0IndicatorOn, false, 1000);
                    dualPulsingBox.AddDualIndicator("Tuned", LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 0); }, () => { return this.GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                
                dualPulsingBox.AddDualIndicator("Frequency Ramping", LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 1); }, () => { return this.GetProcessStatusBitValue(1, 2); }, false, 1000);

                indicatorBoxes.Add(dualPulsingBox);
            }

            // The limits lights read the control loop status snapshot rather than process status,
            // and are shown only in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var limitsBox = new IndicatorBoxBaseControl("Limits");
                // These lights go through GetControlLoopStatusBitValue, so their (byte, bit) pairs
                // index the control loop status array, not the process status array.
                limitsBox.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 1); }, false, 200);
                limitsBox.AddIndicator("PA Current Limit", LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 3); }, false, 200);
                limitsBox.AddIndicator("Reflected Limit", LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 5); }, false, 200);
                limitsBox.AddIndicator("Phantom Limit", LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(1, 3); }, false, 200);
                limitsBox.AddIndicator("Exciter Current Limit", LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(1, 7); }, false, 200);
                indicatorBoxes.Add(limitsBox);
            }

            return indicatorBoxes;
        }

        // Returns false when GetSnapshotValue cannot supply the ProcessStatus value, so lights
        // stay off until a snapshot exists. The array must hold at least valByte + 1 bytes; a
        // shorter array makes the indexing throw IndexOutOfRangeException.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] value))
            {
                return false;
            }
            // Shifts the selected bit down to position 0 and masks it. For example, with valByte 3
            // and valBit 6 and byte 3 = 0x40, (0x40 >> 6) & 1 = 1 gives true; with byte 3 = 0x20
            // the result is 0, which gives false.
            return (((value[valByte] >> valBit) & 1) == 1);
        }

        // Same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot entry, with the same false result when no value is available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            if (!GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] value))
            {
                return false;
            }
            return (((value[valByte] >> valBit) & 1) == 1);
        }

        // Reads Snapshot through its indexer, without the GetSnapshotValue check used by the bit
        // helpers, and needs at least two bytes. The light is on only while closed-loop tuning is
        // on, RF is on, and the tuned bit is still clear. For example, byte 0 = 0x20 and byte 1 =
        // 0x10 give true, while byte 0 = 0x21 sets the tuned bit and gives false.
        protected virtual bool GetTuningIndicatorOn()
        {
            var data = this.Snapshot[SnapshotVars.ProcessStatus];
            bool loopClosedTuningOn = (((data[1] >> 4) & 1) == 1);
            bool isTuned = (((data[0] >> 0) & 1) == 1);
            bool rfStatus = (((data[0] >> 5) & 1) == 1);
            return loopClosedTuningOn && rfStatus && !isTuned;
        }

        // Applies the same rule to State 0, taking the tuning and tuned bits from byte 2 (bits 7
        // and 0). RF status is still byte 0 bit 5, shared with the main state. The array therefore
        // needs at least three bytes.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            var data = this.Snapshot[SnapshotVars.ProcessStatus];
            bool state0LoopClosedTuningOn = (((data[2] >> 7) & 1) == 1);
            bool state0IsTuned = (((data[2] >> 0) & 1) == 1);
            bool rfStatus = (((data[0] >> 5) & 1) == 1);
            return state0LoopClosedTuningOn && rfStatus && !state0IsTuned;
        }

        // Virtual so a derived device can base the HALO light on something other than the feature
        // flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // The list order is fixed. Statistics and FastDAQ are inserted only when their features
        // are on, so AutoRun is always last but its index varies.
        public override List<ElvoZo> GetStandardToolForms()
        {
            var forms = new List<ElvoZo>();
            forms.Add(this.GetAEBusCmdForm());
            forms.Add(this.GetAEBusLogForm());
            forms.Add(this.GetConfigurationForm());
            forms.Add(this.GetLoggingForm());
            forms.Add(this.GetSmithChartForm());
            forms.Add(this.GetMonitorForm());
            if (Features.Statistics)
            {
                forms.Add(this.GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                forms.Add(this.GetFastDAQForm());
            }
            forms.Add(this.GetAutoRunForm());
            return forms;
        }

        // Each tuple holds a label, an action returning int, and two images. Restore Factory
        // Defaults passes null for both images, while Reset in GetAdvancedCommands uses the same
        // resource image for both.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            var cmdList = new List<Tuple<string, Func<int>, Image, Image>>();
            cmdList.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", this.RestoreFactoryDefaults, null, null));
            return cmdList;
        }

        // Unlike the standard list, these seven forms are included without any feature check.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>() {
                this.GetTechnicalForm(),
                this.GetEEPROMForm(),
                this.GetConfigFileEditorForm(),
                this.GetResetStatisticsForm(),
                this.GetDataLoggingForm(),
                this.GetSweepLogForm(),
                this.GetEasyButtonForm()
            };
        }

        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            var cmdList = new List<Tuple<string, Func<int>, Image, Image>>();
            cmdList.Add(new Tuple<string, Func<int>, Image, Image>("Reset", this.Reset, Properties.Resources.Reset, Properties.Resources.Reset));
            return cmdList;
        }

        // Both overrides create a new form bound to this device on every call, and
        // GetStandardToolForms adds them first in the order AEBusCmd, then AEBusLog.
        protected override ElvoZo GetAEBusLogForm() { return new AEBusLogForm(this); }
        protected override ElvoZo GetAEBusCmdForm() { return new AEBusCmdForm(this);  }
    }
}
