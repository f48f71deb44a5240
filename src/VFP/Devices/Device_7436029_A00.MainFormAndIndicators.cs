/*
 * Builds the user interface for this device: the main form with its power, indicator, readout and
 * info panels, the lists of standard and advanced tool forms and commands, and the configuration
 * form with its tabs. GetMainForm calls GetIndicatorBoxes to fill the left panel. Most indicator
 * LEDs are delegates that test one bit of the ProcessStatus or ControlLoopStatus snapshot arrays,
 * through GetProcessStatusBitValue, GetControlLoopStatusBitValue and the two tuning helpers.
 * Feature flags, the application mode and one PIN character decide which controls, indicators,
 * forms and tabs are created. When dual pulsing is on, state 0 copies of the readouts and
 * indicators are added beside the regular ones.
 */
using System;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Monitor;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Test;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Main;
using VFP.Lib;
using System.Windows.Forms;
using VFP.Forms.Common;
using System.Drawing;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    partial class Device_7436029_A00 : AEDevice,
        // Main Panel
        IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        // Configuration
        ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
    {
        // Builds a new main form on every call, with no caching. The power control goes in the
        // power panel, the indicator boxes fill the left panel, the readouts and setpoint fill the
        // center, and a tabbed unit-info area goes on the right. Every control is constructed with
        // this device, which implements the long interface list in the class declaration.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl powerOnOffUserControl = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerOnOffUserControl);
            // The left panel receives the boxes in the order GetIndicatorBoxes returns them, so
            // the feature checks made there also decide what appears here.
            foreach (UserControl userControl in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(userControl);
            }
            // Single line add vs dual line
            FrequencyReadoutSingleDualPulsingControl frequencyReadoutUserControl = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(frequencyReadoutUserControl, Forms.Common.WidthAdjust.FullWidth);
            PhaseReadoutSingleDualPulsingTuningPlaneControl phaseReadoutUserControl = new PhaseReadoutSingleDualPulsingTuningPlaneControl(this);
            mainForm.AddCenterPanelControl(phaseReadoutUserControl, Forms.Common.WidthAdjust.FullWidth);
            PhaseAngleModeControl phaseAngleModeUserControl = new PhaseAngleModeControl(this);
            mainForm.AddCenterPanelControl(phaseAngleModeUserControl, Forms.Common.WidthAdjust.FullWidth);
            PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control powerReadoutDualPulsingForwardOnlyControl = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control(this);
            mainForm.AddCenterPanelControl(powerReadoutDualPulsingForwardOnlyControl, Forms.Common.WidthAdjust.FullWidth);
            OutputVoltageCurrentDualPulsingTuningPlaneControl outputVoltageCurrentDualPulsingTuningPlaneControl = new OutputVoltageCurrentDualPulsingTuningPlaneControl(this);
            mainForm.AddCenterPanelControl(outputVoltageCurrentDualPulsingTuningPlaneControl, Forms.Common.WidthAdjust.FullWidth);
            ControlModeUserControl controlModeUserControl = new ControlModeUserControl(this);
            // The control mode and regulation mode controls are added at half width, while the
            // other center controls take full width.
            mainForm.AddCenterPanelControl(controlModeUserControl, Forms.Common.WidthAdjust.HalfWidth);
            RegulationModeUserControl regulationModeUserControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regulationModeUserControl, Forms.Common.WidthAdjust.HalfWidth);
            SetpointPowerAndCurrentDLPControl setpointDLPControl = new SetpointPowerAndCurrentDLPControl(this);
            // This setpoint control is set to state 1. Its counterpart on the State 0 tab is set
            // to state 0. The center readouts above are left at whatever State their constructors
            // give them.
            setpointDLPControl.State = 1;
            mainForm.AddCenterPanelControl(setpointDLPControl, Forms.Common.WidthAdjust.FullWidth);
            DeviceInfoBaseControl deviceInfoBaseControl = new DeviceInfoBaseControl();
            UnitInfoControl unitInfoControl = new UnitInfoControl(this);
            deviceInfoBaseControl.AddTab("Info", unitInfoControl, false);
            // The Statistics tab is created only in AE mode, so in other modes the info control
            // holds just the Info, Status and Faults tabs.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl fenneRoControl = new FenneRoControl(this);
                deviceInfoBaseControl.AddTab("Statistics", fenneRoControl, false);
            }
            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            deviceInfoBaseControl.AddTab("Status", processStatusControl, false);
            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            deviceInfoBaseControl.AddTab("Faults", faultsWarningsControl, false);
            // End Single Line Add vs Dual

            MainFormSubTabControl subTabControl = new MainFormSubTabControl();
            // Right Align Sub Tab Control Headers
            subTabControl.Alignment = TabAlignment.Right;
            // The unit-info tab control is nested as the first tab of the right-aligned sub tab
            // control. The State 0 tab, when present, comes after it.
            subTabControl.AddTab("Unit Info", deviceInfoBaseControl, false);

            // With dual pulsing, a second set of readouts, regulation mode and setpoint controls
            // is built, each set to state 0. These are laid out right to left on their own tab, so
            // both states can be viewed at once. The regulation control here is the dual pulsing
            // variant, not the RegulationModeUserControl used in the center panel.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout state0Layout = new MainFormFlowLayout();
                state0Layout.FlowDirection = FlowDirection.RightToLeft;
                FrequencyReadoutSingleDualPulsingControl frequencyReadoutState0UserControl = new FrequencyReadoutSingleDualPulsingControl(this);
                frequencyReadoutState0UserControl.State = 0;
                state0Layout.AddControl(frequencyReadoutState0UserControl, Forms.Common.WidthAdjust.FullWidth);
                PhaseReadoutSingleDualPulsingTuningPlaneControl phaseReadoutState0UserControl = new PhaseReadoutSingleDualPulsingTuningPlaneControl(this);
                phaseReadoutState0UserControl.State = 0;
                state0Layout.AddControl(phaseReadoutState0UserControl, Forms.Common.WidthAdjust.FullWidth);
                PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control powerReadoutDualPulsingForwardOnlyState0Control = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control(this);
                powerReadoutDualPulsingForwardOnlyState0Control.State = 0;
                state0Layout.AddControl(powerReadoutDualPulsingForwardOnlyState0Control, Forms.Common.WidthAdjust.FullWidth);
                OutputVoltageCurrentDualPulsingTuningPlaneControl outputVoltageCurrentDualPulsingTuningPlaneState0Control = new OutputVoltageCurrentDualPulsingTuningPlaneControl(this);
                outputVoltageCurrentDualPulsingTuningPlaneState0Control.State = 0;
                state0Layout.AddControl(outputVoltageCurrentDualPulsingTuningPlaneState0Control, Forms.Common.WidthAdjust.FullWidth);
                RegulationModeDualPulsingControl regulationModeState0UserControl = new RegulationModeDualPulsingControl(this);
                regulationModeState0UserControl.State = 0;
                state0Layout.AddControl(regulationModeState0UserControl, Forms.Common.WidthAdjust.HalfWidth);
                SetpointPowerAndCurrentDLPControl setpointDLPState0Control = new SetpointPowerAndCurrentDLPControl(this);
                setpointDLPState0Control.State = 0;
                state0Layout.AddControl(setpointDLPState0Control, Forms.Common.WidthAdjust.FullWidth);
                subTabControl.AddTab("State 0", state0Layout, false);
            }

            // The sub tab control is added only after the optional State 0 tab is attached to it.
            mainForm.AddRightPanelControl(subTabControl, Forms.Common.WidthAdjust.FullWidth);
            return mainForm;
        }

        /// <summary>
        /// Gets the indicator boxes
        /// </summary>
        /// <returns>a list of UserControls</returns>
        protected override List<UserControl> GetIndicatorBoxes()
        {
            // Builds up to four boxes in this order: RF Status, Operation Status, Enabled
            // Features, then Dual Pulsing and Limits when their conditions hold. Each indicator
            // takes a delegate rather than a value, so the bit is read whenever the box calls it,
            // not once here. Bit positions are given as (byte index, bit index) into the status
            // arrays.
            List<UserControl> indicatorControlList = new List<UserControl>();
            IndicatorBoxBaseControl indicatorBoxStatus = new IndicatorBoxBaseControl("RF Status");
            indicatorBoxStatus.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false);
            indicatorBoxStatus.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false);
            indicatorControlList.Add(indicatorBoxStatus);

            IndicatorBoxBaseControl indicatorBoxOperationsStatus = new IndicatorBoxBaseControl("Operation Status");
            // The Faults and Warnings LEDs read bits 5 and 6 of ProcessStatus byte 3. They pass
            // true as the last argument, while RF Status and Interlock Status pass false.
            indicatorBoxOperationsStatus.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true);
            indicatorBoxOperationsStatus.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true);
            
            // Sleep mode and condensation come from their own getters, not from the status bytes.
            // The condensation LED lights only when the value read is exactly 1.
            indicatorBoxOperationsStatus.AddIndicator("Sleep Mode", LEDColor.Green, () => { GetSleepModeEnabled(out bool enabled); return enabled; });
            indicatorBoxOperationsStatus.AddIndicator("Condensation", LEDColor.Orange, () => { GetCondensationIndicator(out ushort value); return value == 1; });
            if (Features.CEX)
            {
                indicatorBoxOperationsStatus.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); });
            }
            // Without dual pulsing, Out Of Setpoint, Tuning and Tuned go in this box. With dual
            // pulsing they move to the dual box below, which pairs each of them with a state 0
            // bit.
            if (!Features.DualPulsing)
            {
                indicatorBoxOperationsStatus.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false);
                if (Features.Tuning)
                {
                    indicatorBoxOperationsStatus.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                    indicatorBoxOperationsStatus.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false);
                }
            }
            indicatorBoxOperationsStatus.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); });
            indicatorControlList.Add(indicatorBoxOperationsStatus);

            IndicatorBoxBaseControl indicatorBoxEnabledFeatures = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                indicatorBoxEnabledFeatures.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); });
            }
            if (Features.CEX)
            {
                indicatorBoxEnabledFeatures.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); });
            }
            // Tuning Enabled appears here only outside dual pulsing. Otherwise it is shown in the
            // dual box, with byte 1 bit 4 paired with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning)
            {
                indicatorBoxEnabledFeatures.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); });
            }
            if (Features.ArcManagement)
            {
                indicatorBoxEnabledFeatures.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); });
            }
            // The HALO LED shows the HALO feature flag, not a snapshot bit.
            indicatorBoxEnabledFeatures.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);
            indicatorBoxEnabledFeatures.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); });
            indicatorControlList.Add(indicatorBoxEnabledFeatures);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dualPulsingIndicatorBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each dual indicator takes two delegates. The first reads the same ProcessStatus
                // bit the single indicator would use, and the second reads the matching state 0
                // bit in byte 2. For example, Out Of Setpoint pairs byte 0 bit 7 with byte 2 bit
                // 6.
                dualPulsingIndicatorBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); });
                if (Features.Tuning)
                {
                    dualPulsingIndicatorBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); });
                    dualPulsingIndicatorBox.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                    dualPulsingIndicatorBox.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); });
                }
                indicatorControlList.Add(dualPulsingIndicatorBox);
            }

            // The Limits box is created only in AE mode. It reads ControlLoopStatus rather than
            // ProcessStatus.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl indicatorBoxLimits = new IndicatorBoxBaseControl("Limits");
                indicatorBoxLimits.AddIndicator("Output Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 3); });
                indicatorBoxLimits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 1); });
                indicatorBoxLimits.AddIndicator("DC Power Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); });
                indicatorBoxLimits.AddIndicator("Buck Duty Cycle Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 7); });
                indicatorControlList.Add(indicatorBoxLimits);
            }

            return indicatorControlList;
        }

        // Returns bit valBit of byte valByte in the ProcessStatus snapshot. It returns false when
        // GetSnapshotValue reports no value, so an unread status leaves these LEDs off. valByte
        // must be a valid index into the array and valBit must be 0 to 7. Example: byte 0 = 0x21
        // and bit 5 gives (0x21 >> 5) & 1 = 1, which is true.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] valArray))
            {
                return ((valArray[valByte] >> valBit) & 0x01) == 0x01;
            }
            return false;
        }

        // Same bit extraction as GetProcessStatusBitValue, but it reads the ControlLoopStatus
        // snapshot. It also returns false when no value is available. Example: byte 1 = 0x80 and
        // bit 7 gives 1, so the Buck Duty Cycle Limit LED lights.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] valArray))
            {
                return ((valArray[valByte] >> valBit) & 0x01) == 0x01;
            }
            return false;
        }

        // The Tuning LED lights only while tuning is enabled (byte 1 bit 4), RF is on (byte 0 bit
        // 5) and the unit is not yet tuned (byte 0 bit 0). These are the same bits behind the
        // Tuning Enabled, RF Status and Tuned indicators. Unlike the helpers above, it indexes
        // Snapshot directly instead of going through GetSnapshotValue. Example: byte0 = 0x20 and
        // byte1 = 0x10 gives true; byte0 = 0x21 gives false because the tuned bit is set.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] processStatusArray = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningEnabled = (((processStatusArray[1] >> 4) & 0x1) == 0x1);
            bool tuned = ((processStatusArray[0] & 0x1) == 0x1);
            bool rfState = (((processStatusArray[0] >> 5) & 0x1) == 0x1);
            return (tuningEnabled) && (rfState) && (!tuned);
        }

        // State 0 version of GetTuningIndicatorOn. Tuning enabled and tuned come from byte 2, bits
        // 7 and 0. The RF bit is still taken from byte 0 bit 5, because the regular and state 0
        // indicators share a single RF Status bit.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] processStatusArray = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningEnabled = (((processStatusArray[2] >> 7) & 0x1) == 0x1);
            bool tuned = ((processStatusArray[2] & 0x1) == 0x1);
            bool rfState = (((processStatusArray[0] >> 5) & 0x1) == 0x1);
            return (tuningEnabled) && (rfState) && (!tuned);
        }

        // Returns the feature flag, so this LED reflects unit capability rather than a live status
        // bit.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // The AE bus command, AE bus log, configuration, logging, Smith chart and monitor forms
        // are always listed. Statistics and FastDAQ are added only when their features are
        // present, and AutoRun always comes last. Every form is created new on each call.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> baseFormList = new List<ElvoZo>();
            baseFormList.Add(GetAEBusCmdForm());
            baseFormList.Add(GetAEBusLogForm());
            baseFormList.Add(GetConfigurationForm());
            baseFormList.Add(GetLoggingForm());
            baseFormList.Add(GetSmithChartForm());
            baseFormList.Add(GetMonitorForm());
            if (Features.Statistics)
            {
                baseFormList.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                baseFormList.Add(GetFastDAQForm());
            }
            baseFormList.Add(GetAutoRunForm());
            return baseFormList;
        }

        // Each tuple holds a display name, a command delegate returning int, and two images. Reset
        // uses the Reset resource for both images, while Restore Factory Defaults passes null for
        // both.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>(
                new[]
                {
                    new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset),
                    new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
                });
        }

        // All seven advanced forms are constructed on every call, whatever feature flags are set.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>(
                new[]
                {
                    GetTechnicalForm(),
                    GetEEPROMForm(),
                    GetConfigFileEditorForm(),
                    GetResetStatisticsForm(),
                    GetDataLoggingForm(),
                    GetSweepLogForm(),
                    GetEasyButtonForm()
                });
        }

        // Returns an empty list, so this device offers no advanced commands.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>();
        }

        protected override ElvoZo GetAEBusLogForm()
        {
            return new Forms.AEBusLog.AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new Forms.AEBusCmd.AEBusCmdForm(this);
        }

        // Tabs are added in a fixed order, with feature-gated tabs placed among the fixed ones.
        // Some calls pass false as a third argument and others leave it out.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm configurationForm = new ConfigurationForm();
            configurationForm.AddTab("Serial Port", GetSerialPortTabControl());
            configurationForm.AddTab("Network", GetNetworkTabControl());
            configurationForm.AddTab("Watchdog", GetWatchDogTabControl());
            configurationForm.AddTab("Power Limits", GetPowerLimitsTabControl());
            configurationForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            configurationForm.AddTab("RTC", GetRTCTabControl());
            if (Features.ArcManagement)
            {
                configurationForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.Pulsing)
            {
                configurationForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // The Dual Pulsing tab depends on the character at index 14 of PIN being '2', not on
            // Features.DualPulsing. PIN must therefore have at least 15 characters when this form
            // is built.
            if (this.PIN[14].Equals('2'))
            {
                configurationForm.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            }
            configurationForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configurationForm.AddTab("Recipe", GetRecipeTabControl());
            configurationForm.AddTab("User Card", GetUserCardTabControl());
            configurationForm.AddTab("PIN", GetPINTabControl(), false);
            configurationForm.AddTab("General", GetGeneralTabControl());
            configurationForm.AddTab("Config File", GetConfigFileTabControl());
            if (Features.IMD)
            {
                configurationForm.AddTab("IMD", GetIMDTabControl());
            }
            if (Features.SyncTech)
            {
                configurationForm.AddTab("SyncTech", GetSyncTechTabControl());
            }
            // Current Regulation Mode, Special Algorithms and Chamber Test are always added last,
            // after the optional IMD and SyncTech tabs.
            configurationForm.AddTab("Current Regulation Mode", GetCurrentRegModeTabControl(), false);
            configurationForm.AddTab("Special Algorithms", GetSpecialAlgorithmsTabControl(), false);
            configurationForm.AddTab("Chamber Test", GetChamberTestTabControl(), false);
            return configurationForm;
        }

        protected override Control GetSerialPortTabControl()
        {
            // Units with the MicroUSB feature get the USB variant of the serial port tab. All
            // other units get the standard serial port control.
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }
            return new SerialPortControl(this);
        }

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl()
        {
            // The power limits tab uses the Scorpius control, which matches the
            // IPowerLimitsScorpius interface this class implements.
            return new PowerLimitsScorpiusControl(this);
        }
    }
}
