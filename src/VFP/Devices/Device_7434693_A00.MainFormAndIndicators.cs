/*
 * Builds this device's main window and its indicator lights, and lists the tool forms and commands
 * its menus offer. GetMainForm assembles a StandardLayoutMainVFPForm from a power panel, the
 * left-side indicator boxes from GetIndicatorBoxes, center readout and input controls, a
 * right-hand tab set, and the basic view from GetBasicViewControl. No indicator is given a fixed
 * value; each gets a delegate. Most delegates read one bit of the process status snapshot through
 * GetProcessStatusBitValue, the limit lights read the control loop status snapshot, and the tuning
 * lights combine several process status bits. Which controls and lights exist is decided once,
 * while the form is built, from the Features flags and the application mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434693_A00 : AEDevice,
                IPowerOnOff,
                // Main output page
                IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
                IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
                IBasicViewDualPulsing, IBasicViewStandard,
                // Configuration pages
                IWatchdog,
                IPowerLimitsCorrectionCoeff, IPowerLimits,
                INetwork,
                IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
                IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
                IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode,
                IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
                IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
                IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold,
                IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode,
                IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
                IPINReadOnly, IExtendedPINReadOnly,
                ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort,
                IAutoStabilityExtendedMinusDAC, IAutoStability,
                IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
                IIMDControl,
                IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
                IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale,
                IReflectedPowerTimer, ICexControl, IDeviceConfig,
                IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime,
                IReflectionCoefficient,
                ISyncTech,
                // Data Logging
                ILogging,
                // Tools
                ISmithChart,
                IMonitor,
                ICustomerInternalDataLogging,
                IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                IPINEdit, IExtendedPINEdit,
                ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
                IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                IMeasurementData, IMeasurementCorrectionFactors,
                IMaskedFaultsNVSetState, IMaskedFaultsNV,
                IRegisterEditorDualPulsing,
                IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
                IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
                IPerformanceMonitorStatistics,
                IFanSpeed4SingleCommand, IFanOperation4,
                ILEDPanel,
                IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
                IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                IMeasurementDelayTimeDualPulsing,
                IEEPROMDigitalSignature, IEEPROM,
                IConfigFile,
                ITuningLogDualPulsing, ITuningLog,
                ISweepLog,
                IResetStatistics,
                IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
                IAutoRunDualPulsing, IAutoRun,
                IEasyButtonConfigFile, IEasyButton
    {
        // Creates a new form on every call and fills its power, left, center, right and basic view
        // areas. Each control it builds takes this device as its constructor argument.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm form = new StandardLayoutMainVFPForm(this);

            // Power On Off Panel
            VFP.Forms.Main.Input.PowerOnOffUserControl powerPanel = new VFP.Forms.Main.Input.PowerOnOffUserControl(this);
            // The power panel has its own setter. It is not one of the left, center or right panel
            // additions.
            form.SetPowerPanelControl(powerPanel);

            // Left Side

            // Add Indicator groups boxes
            foreach (UserControl c in GetIndicatorBoxes())
                form.AddLeftPanelControl(c);

            // Center Panel
            // Frequency and Power readouts (Full Width)
            VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl freqReadoutControl = new VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);
            // The center panel receives frequency readout, power readout, control mode, regulation
            // mode, setpoint and external readback bias, in that sequence. Each call passes a
            // WidthAdjust value alongside the control.
            form.AddCenterPanelControl(freqReadoutControl, WidthAdjust.FullWidth);
            VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl powerReadoutControl = new VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(powerReadoutControl, WidthAdjust.FullWidth);

            // Control Mode and Regulation Mode on the same line (half width each)
            VFP.Forms.Main.Input.ControlModeUserControl controlModeControl = new VFP.Forms.Main.Input.ControlModeUserControl(this);
            form.AddCenterPanelControl(controlModeControl, WidthAdjust.HalfWidth);
            VFP.Forms.Main.Input.RegulationModeUserControl regulationModeControl = new VFP.Forms.Main.Input.RegulationModeUserControl(this);
            form.AddCenterPanelControl(regulationModeControl, WidthAdjust.HalfWidth);

            // Setpoint (Full Width)
            VFP.Forms.Main.Input.SetpointUserControl setpointControl = new VFP.Forms.Main.Input.SetpointUserControl(this);
            form.AddCenterPanelControl(setpointControl, WidthAdjust.FullWidth);

            // External Readback Bias (Full Width)
            VFP.Forms.Main.Readout.ExternalReadbackBiasControl externReadbackBiasControl = new VFP.Forms.Main.Readout.ExternalReadbackBiasControl(this);
            form.AddCenterPanelControl(externReadbackBiasControl, WidthAdjust.FullWidth);

            // Right Panel

            // Standard Right Hand Panel
            // Info Tab
            DeviceInfoBaseControl instrInfoSubTab = new DeviceInfoBaseControl();
            // Unit Info
            VFP.Forms.Main.Info.UnitInfoControl unitInfoSubTab = new VFP.Forms.Main.Info.UnitInfoControl(this);
            // The Info tab is added first and unconditionally, so it leads the sub-tab set in
            // every mode.
            instrInfoSubTab.AddTab("Info", unitInfoSubTab, false);
            // The statistics sub-tab is built only in ALTEVEL mode, so the Info tab order is Info,
            // Statistics, Status, Faults in ALTEVEL mode and Info, Status, Faults otherwise.
            if (VFP.Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // AE Mode Statistics
                var fenneRo = new VFP.Forms.Main.Info.FenneRoControl(this);
                // Only this control is added when VFP_MODE is AE. The Status and Faults tabs below
                // are added in every mode.
                instrInfoSubTab.AddTab("Statistics", fenneRo, false);
            }
            // Process Status
            VFP.Forms.Main.Info.ProcessStatusControl procStatusSubtab = new VFP.Forms.Main.Info.ProcessStatusControl(this);
            // Process status gets its own sub-tab here. It is separate from the indicator lights,
            // which read the same snapshot bit by bit.
            instrInfoSubTab.AddTab("Status", procStatusSubtab, false);
            // Faults/Warnings
            VFP.Forms.Main.Info.FaultsWarningsControl faultsSubtab = new VFP.Forms.Main.Info.FaultsWarningsControl(this);
            instrInfoSubTab.AddTab("Faults", faultsSubtab, false);
            // Main Subtab
            MainFormSubTabControl rightSide = new MainFormSubTabControl();
            // Puts the tab headers of the outer right-hand tab set on the right edge.
            rightSide.Alignment = TabAlignment.Right;
            // The whole Info/Statistics/Status/Faults set becomes a single "Unit Info" tab inside
            // the outer right-hand tab set.
            rightSide.AddTab("Unit Info", instrInfoSubTab, false);
            // Without dual pulsing the right panel holds only the "Unit Info" tab.
            if (Features.DualPulsing)
            {
                // Show this state's readback and sensor data, and setpoint & regulation mode too, on a second tab
                MainFormFlowLayout stateTwoPanel = new MainFormFlowLayout();
                // The State 0 panel flows right to left, while the center panel uses whatever
                // default the form applies.
                stateTwoPanel.FlowDirection = FlowDirection.RightToLeft;
                VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl stateZeroFrequencyReadoutControl = new VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);
                // Each State 0 control is a separate instance with State set to 0 before it is
                // added. The center panel instances of the same readout types never have State
                // assigned in this method.
                stateZeroFrequencyReadoutControl.State = 0;
                stateTwoPanel.AddControl(stateZeroFrequencyReadoutControl, WidthAdjust.FullWidth);
                VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl stateOnePowerReadoutControl = new VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);
                stateOnePowerReadoutControl.State = 0;
                stateTwoPanel.AddControl(stateOnePowerReadoutControl, WidthAdjust.FullWidth);
                // This uses the dual pulsing regulation mode control, not the
                // RegulationModeUserControl that the center panel uses.
                VFP.Forms.Main.Input.RegulationModeDualPulsingControl stateZeroRegulationModeControl = new VFP.Forms.Main.Input.RegulationModeDualPulsingControl(this);
                stateZeroRegulationModeControl.State = 0;
                stateTwoPanel.AddControl(stateZeroRegulationModeControl, WidthAdjust.HalfWidth);
                VFP.Forms.Main.Input.SetpointDualLevelPulsingControl stateZeroSetpointControl = new VFP.Forms.Main.Input.SetpointDualLevelPulsingControl(this);
                stateZeroSetpointControl.State = 0;
                stateTwoPanel.AddControl(stateZeroSetpointControl, WidthAdjust.FullWidth);

                // The flow panel is added as the second tab of the right-hand tab set, after "Unit
                // Info".
                rightSide.AddTab("State 0", stateTwoPanel, false);
            }
            // The complete tab set fills the right panel at full width.
            form.AddRightPanelControl(rightSide, WidthAdjust.FullWidth);

            // Add Basic View panel and indicator lights
            form.AddBasicViewControl(GetBasicViewControl());

            // The form is returned fully populated. Callers do not add anything further for the
            // layout to be complete.
            return form;
        }

        // Picks one of two basic view controls from Features.DualPulsing. Both variants show the
        // same four single lights: RF Status (process byte 0 bit 5), Interlock Status (byte 1 bit
        // 7), Faults (byte 3 bit 5) and Warnings (byte 3 bit 6). They differ only in how Out Of
        // Setpoint is shown. It is virtual, so a derived device can supply a different panel while
        // GetMainForm keeps calling it last.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicViewControl = new BasicViewDualPulsingControl(this);
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // In dual pulsing, Out Of Setpoint gets two delegates. One reads process byte 0
                // bit 7 and the other byte 2 bit 6. This call also passes 1000 as its last
                // argument, where the single indicators pass 200.
                basicViewControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicViewControl;
            }
            else
            {
                BasicViewStandardControl basicViewControl = new BasicViewStandardControl(this);
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // The standard view shows only the byte 0 bit 7 Out Of Setpoint bit, as a single
                // light.
                basicViewControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                return basicViewControl;
            }
        }

        // Returns the left-panel boxes in display order: RF Status, Operation Status and Enabled
        // Features always, then Dual Pulsing when that feature is present, then Limits in AE mode.
        // GetMainForm adds them to the left panel in list order. A box is added even if only its
        // unconditional lights end up in it.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> controls = new List<UserControl>();
            IndicatorBoxBaseControl toolbarGroup = new IndicatorBoxBaseControl("RF Status");
            // Uses the same bytes and bits as the RF Status and Interlock lights in the basic
            // view, so both places always agree.
            toolbarGroup.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
            toolbarGroup.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
            controls.Add(toolbarGroup);

            IndicatorBoxBaseControl operationGroup = new IndicatorBoxBaseControl("Operation Status");
            operationGroup.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
            operationGroup.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
            // With the CEX feature, CEX Locked reads process byte 3 bit 7. It sits next to the
            // fault and warning bits 5 and 6 of that byte.
            if (Features.CEX)
            {
                operationGroup.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); }, false, 200);
            }
            // Out Of Setpoint, Frequency Ramping and the tuning lights appear here only as single
            // lights. Under dual pulsing they move to the Dual Pulsing box, where each pairs a
            // second status bit.
            if (Features.DualPulsing == false)
            {
                operationGroup.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                operationGroup.AddIndicator("Frequency Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, false, 200);
                if (Features.Tuning)
                {
                    // The tuning light is a method group, not a single-bit lambda, because it
                    // combines three bits. See GetTuningIndicatorOn.
                    operationGroup.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    operationGroup.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            if (Features.Pulsing)
            {
                // Pulse Ramping reads process byte 0 bit 4. It appears only when the Pulsing
                // feature is present.
                operationGroup.AddIndicator("Pulse Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 4); }, false, 200);
            }
            // This Tuned light and the Protection Limit light (byte 2 bit 5) are added for every
            // feature combination.
            operationGroup.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false, 200);
            operationGroup.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); }, false, 200);
            controls.Add(operationGroup);

            IndicatorBoxBaseControl enabledFeaturesGroup = new IndicatorBoxBaseControl("Enabled Features");
            // Each light in this box is tied to its feature flag. A device lacking the feature
            // shows no light at all, not a dark one.
            if (Features.Pulsing)
            {
                enabledFeaturesGroup.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                enabledFeaturesGroup.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            // Tuning Enabled appears here only for single pulsing. Under dual pulsing the same
            // byte 1 bit 4 becomes the first half of a dual indicator.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabledFeaturesGroup.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, false, 200);
            }
            if (Features.ArcManagement)
            {
                enabledFeaturesGroup.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); }, false, 200);
            }
            // HALO reads Features.HALO instead of a status bit, so it reflects the feature flag
            // and not the unit's reported state.
            enabledFeaturesGroup.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            // Recipe Enabled reads process byte 0 bit 3 and is added for every feature
            // combination.
            enabledFeaturesGroup.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); }, false, 200);
            controls.Add(enabledFeaturesGroup);

            if (Features.DualPulsing)
            {
                // This box uses IndicatorBoxDualPulsingControl and AddDualIndicator. Each light
                // here receives two delegates.
                IndicatorBoxDualPulsingControl dualPulsingGroup = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // The pairs place the state 0 bit second. Out Of Setpoint pairs byte 0 bit 7 with
                // byte 2 bit 6, Tuning Enabled pairs byte 1 bit 4 with byte 2 bit 7, and Tuned
                // pairs byte 0 bit 0 with byte 2 bit 0.
                dualPulsingGroup.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    dualPulsingGroup.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // Pairs the two composite tuning checks. They share the same on bit but read
                    // enable and complete from different bytes.
                    dualPulsingGroup.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualPulsingGroup.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                // Both Frequency Ramping bits are in process byte 1, bits 1 and 2. Unlike the
                // other pairs, neither comes from byte 2.
                dualPulsingGroup.AddDualIndicator("Frequency Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, () => { return GetProcessStatusBitValue(1, 2); }, false, 1000);
                controls.Add(dualPulsingGroup);
            }

            // Control loop limit lights appear only when the application runs in ALTEVEL mode;
            // their bits come from the control loop status snapshot, not process status.
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // Every limit light reads the control loop status snapshot through
                // GetControlLoopStatusBitValue. The bits used are byte 0 bits 0, 2, 4 and 6 and
                // byte 1 bits 2 and 4, so bytes beyond the first two are never read here.
                IndicatorBoxBaseControl aeControlLoopIndicatorsGroup = new IndicatorBoxBaseControl("Limits");
                aeControlLoopIndicatorsGroup.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 0); }, false, 200);
                aeControlLoopIndicatorsGroup.AddIndicator("Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 2); }, false, 200);
                aeControlLoopIndicatorsGroup.AddIndicator("Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); }, false, 200);
                aeControlLoopIndicatorsGroup.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 6); }, false, 200);
                aeControlLoopIndicatorsGroup.AddIndicator("Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 2); }, false, 200);
                aeControlLoopIndicatorsGroup.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 4); }, false, 200);
                controls.Add(aeControlLoopIndicatorsGroup);
            }

            // The list is rebuilt on every call, so each form gets its own indicator controls.
            return controls;
        }

        // Tests one bit of the process status snapshot. valByte indexes the byte array and valBit
        // counts from the least significant bit, 0 to 7. Example: if byte 0 is 0x24, then (0,5)
        // gives 0x24 >> 5 = 1, and 1 & 1 = 1, so it returns true. (0,0) gives 0x24 & 1 = 0, so it
        // returns false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] tmp;
            // When GetSnapshotValue reports no process status value, the bit reads as false. Every
            // light that uses this method then shows off.
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out tmp))
            {
                // The shift runs before the mask, so only the requested bit survives. valByte must
                // lie inside the returned array; calls in this class use bytes 0 to 3.
                return (tmp[valByte] >> valBit & 1) == 1;
            }
            return false;
        }

        // Same bit test as GetProcessStatusBitValue, applied to the control loop status snapshot.
        // It also returns false when that snapshot has no value.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] tmp;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out tmp))
            {
                return (tmp[valByte] >> valBit & 1) == 1;
            }
            return false;
        }

        // Reads the process status snapshot through the Snapshot indexer, not through
        // GetSnapshotValue, so there is no false-on-missing branch here. Example: byte 0 = 0x20
        // (on bit 5 set, complete bit 0 clear) and byte 1 = 0x10 (enable bit 4 set) give true.
        // Setting byte 0 to 0x21 marks tuning complete and turns the light off.
        protected virtual bool GetTuningIndicatorOn()
        {
            // Tuning is on if tuning is enabled, auto tuning is not complete and the generator is on
            var processStatus = Snapshot[SnapshotVars.ProcessStatus];
            // The enable bit is byte 1 bit 4, the same bit the Tuning Enabled light shows.
            bool tuningEnabled = (processStatus[1] >> 4 & 1) == 1;
            bool tuningComplete = (processStatus[0] & 1) == 1;
            // The on bit is byte 0 bit 5, the same bit the RF Status light shows.
            bool on = (processStatus[0] >> 5 & 1) == 1;
            return tuningEnabled && on && (!tuningComplete);
        }

        // Mirrors GetTuningIndicatorOn, but takes enable and complete from byte 2 (bits 7 and 0)
        // while keeping the shared on bit from byte 0. Example: byte 0 = 0x20 and byte 2 = 0x80
        // give true; byte 2 = 0x81 gives false.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // Tuning is on if in state 0, tuning is enabled, auto tuning is not complete and the generator is on
            var processStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningEnabled = (processStatus[2] >> 7 & 1) == 1;
            bool tuningComplete = (processStatus[2] & 1) == 1;
            bool on = (processStatus[0] >> 5 & 1) == 1;
            return tuningEnabled && on && (!tuningComplete);
        }

        // Returns the feature flag directly, so this light never depends on any snapshot.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        /// <summary>
        /// Get List of tool forms to be shown in standard mode
        /// </summary>
        public override List<ElvoZo> GetStandardToolForms()
        {
            // Tools appear in the order added. The AEBus command, AEBus log, configuration,
            // logging, Smith chart, monitor and auto run forms are always present, and the
            // customer data logging form is always last.
            List<ElvoZo> frmList = new List<ElvoZo>();
            frmList.Add(GetAEBusCmdForm());
            frmList.Add(GetAEBusLogForm());
            frmList.Add(GetConfigurationForm());
            frmList.Add(GetLoggingForm());
            frmList.Add(GetSmithChartForm());
            frmList.Add(GetMonitorForm());
            frmList.Add(GetAutoRunForm());
            // Statistics and FastDAQ are the only feature-dependent entries. Without them, the
            // customer data logging form directly follows the auto run form.
            if (Features.Statistics)
            {
                frmList.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                frmList.Add(GetFastDAQForm());
            }
            frmList.Add(GetCustomerDataLoggingForm());
            return frmList;
        }

        /// <summary>
        /// Get List of tool form commands to be shown in standard mode
        /// </summary>
        public override List<Tuple<String, Func<int>, Image, Image>> GetStandardCommands()
        {
            // Each tuple holds a label, a Func<int> that runs the command, and two images. Restore
            // Factory Defaults passes null for both images.
            return new List<Tuple<String, Func<int>, Image, Image>>
            {
                new Tuple<String, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null),

            };
        }

        /// <summary>
        /// Get List of tool forms to be shown in Advanced mode
        /// </summary>
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // The advanced list has no feature checks, so all seven forms are always offered, in
            // this order.
            return new List<ElvoZo>
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetSweepLogForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetEasyButtonForm(),
            };
        }

        /// <summary>
        /// Get List of tool form commands to be shown in Advanced mode
        /// </summary>
        public override List<Tuple<String, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            // The Reset command passes the same resource image as both of its Image items.
            return new List<Tuple<String, Func<int>, Image, Image>>
            {
                new Tuple<String, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset),
            };
        }

        // Returns a new AEBusLogForm bound to this device on each call. It is virtual, so a
        // derived device can substitute its own log form, and GetStandardToolForms picks that up.
        public virtual ElvoZo GetAEBusLogForm()
        {
            return new VFP.Forms.AEBusLog.AEBusLogForm(this);
        }
    }
}
