/*
 * Builds this device's user interface: the main window, the simplified basic view, the left-hand
 * indicator boxes, and the lists of tool forms and commands offered to the host. Indicators are
 * given delegates rather than values, so each one reads the latest snapshot whenever its control
 * calls it. Nearly every indicator goes through GetProcessStatusBitValue or
 * GetControlLoopStatusBitValue, which pick one bit out of a status byte array held in the
 * snapshot. Features flags and AppStatus.VFP_MODE are checked while the controls are built, so
 * changing them only affects forms built afterwards. GetMainForm calls GetIndicatorBoxes and
 * GetBasicViewControl to fill its left panel and its basic view.
 */
using System;
using System.Collections.Generic;
using VFP.Forms;
using VFP.Lib;
using System.Drawing;
using System.Windows.Forms;
using VFP.Properties;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.AEBusLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.Configuration;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    partial class Device_7434715_A00 : AEDevice,
        IPowerOnOff,

        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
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
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustom,
        IArcStatus,
        ICexControl,

        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,

        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,

        ISmithChart,
        ILogging,
        IMonitor,

        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,

        IFastDAQ,

        IPINEdit,
        IExtendedPINEdit,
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
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,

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
        // Builds the main form in this order: power panel, left indicator boxes, six center-panel
        // controls, the tabbed right panel, then the basic view. Each child control receives this
        // device, which lets it use the interfaces the class implements.
        public override MainVFPForm GetMainForm()
        {
            //Create the VFP form and provide access to power on/off control
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);
            // The power control goes into its own slot on the form rather than into one of the
            // three panels.
            PowerOnOffUserControl powerControl = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerControl);

            //Get the boxes at the left of the form
            foreach (UserControl boxControl in GetIndicatorBoxes()) { mainForm.AddLeftPanelControl(boxControl); }

            //Now center panel controls
            FrequencyReadoutSingleDualPulsingControl fReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            // Each center control is given its width when added. Control mode and regulation mode
            // are the only half-width controls here; the readouts, setpoint and external readback
            // take the full width.
            mainForm.AddCenterPanelControl(fReadoutControl, WidthAdjust.FullWidth);
            PowerReadoutSingleDualPulsingControl pReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(pReadoutControl, WidthAdjust.FullWidth);
            ControlModeUserControl controlModeControl = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlModeControl, WidthAdjust.HalfWidth);
            RegulationModeUserControl regModeControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regModeControl, WidthAdjust.HalfWidth);
            SetpointUserControl spControl = new SetpointUserControl(this);
            mainForm.AddCenterPanelControl(spControl, WidthAdjust.FullWidth);
            ExternalReadbackBiasControl readbackControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(readbackControl, WidthAdjust.FullWidth);

            //Create right panel control
            DeviceInfoBaseControl baseControl = new DeviceInfoBaseControl();
            // The Info tab is always added first, whatever the mode or features.
            UnitInfoControl infoControl = new UnitInfoControl(this);
            baseControl.AddTab("Info", infoControl);

            // The statistics tab is added only in ALTEVEL mode, so the tab order differs between
            // modes: Info, Statistics, Status, Faults in ALTEVEL mode, and Info, Status, Faults
            // otherwise.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The FenneRoControl is created here only for this mode and is given the device
                // like the other tabs.
                FenneRoControl aeStatsControl = new FenneRoControl(this);
                baseControl.AddTab("Statistics", aeStatsControl);
            }

            // Status and Faults are always added, after Info and the optional Statistics tab.
            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            baseControl.AddTab("Status", processStatusControl);
            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            baseControl.AddTab("Faults", faultsWarningsControl);

            //Add to the right panel with other control related to characterization
            MainFormSubTabControl infoControls = new MainFormSubTabControl();
            // Right alignment applies to the outer tab strip that holds "Unit Info" and, with dual
            // pulsing, "State 0".
            infoControls.Alignment = TabAlignment.Right;
            infoControls.AddTab("Unit Info", baseControl);

            // With dual pulsing, a second set of readout and setpoint controls is built for state
            // 0. It uses the same readout classes as the center panel, plus the dual-pulsing
            // variants of the regulation mode and setpoint controls.
            if (Features.DualPulsing)
            {
                //Add the State 0 controls to the right panel as well
                MainFormFlowLayout state0Panel = new MainFormFlowLayout();
                // Right-to-left flow sets the order in which the four state 0 controls are laid
                // out in this panel.
                state0Panel.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl fReadoutState0Control = new FrequencyReadoutSingleDualPulsingControl(this);
                // The center-panel instances never set State. Setting State to 0x00 is the only
                // thing that makes these copies differ from them, and each of the four state 0
                // controls repeats it.
                fReadoutState0Control.State = 0x00;
                state0Panel.AddControl(fReadoutState0Control, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl pReadoutState0Control = new PowerReadoutSingleDualPulsingControl(this);
                pReadoutState0Control.State = 0x00;
                state0Panel.AddControl(pReadoutState0Control, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl regModeState0Control = new RegulationModeDualPulsingControl(this);
                regModeState0Control.State = 0x00;
                state0Panel.AddControl(regModeState0Control, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingControl spState0Control = new SetpointDualLevelPulsingControl(this);
                spState0Control.State = 0x00;
                state0Panel.AddControl(spState0Control, WidthAdjust.FullWidth);

                //Add the state 0 panel as a tab to the controls already on the right panel
                infoControls.AddTab("State 0", state0Panel);
            }

            // This runs after the optional State 0 tab is added, so the right panel already holds
            // every sub-tab.
            mainForm.AddRightPanelControl(infoControls, WidthAdjust.FullWidth);

            //Add the basic view as well
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }
        // Chooses the control type from Features.DualPulsing. Both branches register the same four
        // indicators on the same status bits. They differ only for Out Of Setpoint: the
        // dual-pulsing view pairs byte 0 bit 7 with byte 2 bit 6, while the standard view shows
        // byte 0 bit 7 alone. The method is virtual, so a derived device can supply its own basic
        // view.
        public virtual Control GetBasicViewControl()
        {
            //The basic view consists of displays and some controls that are duplicated from the
            //main layout of the forms
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);

                // The bits here are RF Status byte 0 bit 5, Interlock byte 1 bit 7, Faults byte 3
                // bit 5 and Warnings byte 3 bit 6. GetIndicatorBoxes uses the same pairs, so a
                // change to a bit position has to be made in both places.
                basicView.AddIndicator("RF Status", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 5); }, false);
                basicView.AddIndicator("Interlock Status", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 7); }, false);
                basicView.AddIndicator("Faults", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 5); }, true);
                basicView.AddIndicator("Warnings", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 6); }, true);

                // The 1000 argument matches the one the Dual Pulsing indicator box passes for each
                // of its paired indicators.
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 7); },
                    delegate() { return GetProcessStatusBitValue(2, 6); }, false, 1000);

                return basicView;
            }
            else
            {
                // The standard view is used whenever Features.DualPulsing is false.
                BasicViewStandardControl basicView = new BasicViewStandardControl(this);

                basicView.AddIndicator("RF Status", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 5); }, false);
                basicView.AddIndicator("Interlock Status", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 7); }, false);
                basicView.AddIndicator("Faults", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 5); }, true);
                basicView.AddIndicator("Warnings", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 6); }, true);

                // Without dual pulsing there is no second state, so Out Of Setpoint is a single
                // indicator on byte 0 bit 7.
                basicView.AddIndicator("Out Of Setpoint", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 7); }, false);

                return basicView;
            }
        }
        // Returns up to five boxes in this order: RF Status, Operation Status, Enabled Features,
        // Dual Pulsing (only with dual pulsing) and Limits (only when the mode is VFPMode.AE). The
        // first three are always added and are never empty. Operation Status always holds Faults,
        // Warnings and Protection Limit, and Enabled Features always holds HALO and Recipe
        // Enabled.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> boxes = new List<UserControl>();

            //We are using the most verbose layout possible. This means that some indicator boxes will not be used
            //for certain device version

            IndicatorBoxBaseControl statusBox = new IndicatorBoxBaseControl("RF Status");
            statusBox.AddIndicator("RF Status", LEDColor.Green,
                delegate() { return GetProcessStatusBitValue(0, 5); }, false);
            statusBox.AddIndicator("Interlock Status", LEDColor.Green,
                delegate() { return GetProcessStatusBitValue(1, 7); }, false);
            boxes.Add(statusBox);

            IndicatorBoxBaseControl operationBox = new IndicatorBoxBaseControl("Operation Status");
            operationBox.AddIndicator("Faults", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 5); }, true);
            operationBox.AddIndicator("Warnings", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(3, 6); }, true);
            if (Features.CEX)
            {
                // CEX Locked reads byte 3 bit 7, next to the Faults and Warnings bits in the same
                // byte.
                operationBox.AddIndicator("CEX Locked", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(3, 7); }, false);
            }
            // With dual pulsing, Out Of Setpoint, Frequency Ramping, Tuning and Tuned are not
            // dropped. They move to the Dual Pulsing box below as paired indicators.
            if (!Features.DualPulsing) //do not show any of these indicators for dual pulsing
            {
                operationBox.AddIndicator("Out Of Setpoint", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 7); }, false);
                operationBox.AddIndicator("Frequency Ramping", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 1); }, false);
                if (Features.Tuning)
                {
                    // The method group is passed directly because the tuning state combines three
                    // bits, not one.
                    operationBox.AddIndicator("Tuning ", LEDColor.Green,
                        GetTuningIndicatorOn, false);
                    operationBox.AddIndicator("Tuned", LEDColor.Green,
                        delegate() { return GetProcessStatusBitValue(0, 0); }, false);
                }
            }
            if (Features.Pulsing)
            {
                // Pulse Ramping reads byte 0 bit 4 and appears only when Features.Pulsing is set.
                operationBox.AddIndicator("Pulse Ramping", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(0, 4); }, false);
            }
            // Protection Limit is added for every feature combination, reading byte 2 bit 5.
            operationBox.AddIndicator("Protection Limit", LEDColor.Orange,
                    delegate() { return GetProcessStatusBitValue(2, 5); }, false);
            boxes.Add(operationBox);

            IndicatorBoxBaseControl configurationBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                configurationBox.AddIndicator("Pulsing Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 5); }, false);
            }
            if (Features.CEX)
            {
                configurationBox.AddIndicator("CEX Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(3, 4); }, false);
            }
            // Under dual pulsing, Tuning Enabled is shown in the Dual Pulsing box as a pair rather
            // than here.
            if (!Features.DualPulsing && Features.Tuning)
            {
                configurationBox.AddIndicator("Tuning Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 4); }, false);
            }
            if (Features.ArcManagement)
            {
                configurationBox.AddIndicator("Arc Enabled", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 6); }, false);
            }
            // HALO returns Features.HALO instead of a snapshot bit, so this LED shows the feature
            // flag rather than a live device status.
            configurationBox.AddIndicator("HALO", LEDColor.Green,
                GetHALOEnabledIndicatorOn, false);
            // Recipe Enabled reads byte 0 bit 3 and is shown for every feature combination.
            configurationBox.AddIndicator("Recipe Enabled", LEDColor.Green,
                delegate () { return GetProcessStatusBitValue(0, 3); }, false);
            
            boxes.Add(configurationBox);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dualPulsingBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // In each pair, the first delegate reads the same bit that the single-state layout
                // shows. The second reads the state 0 bit, taken from byte 2 for all pairs except
                // Frequency Ramping.
                dualPulsingBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                    delegate () { return GetProcessStatusBitValue(0, 7); },
                    delegate () { return GetProcessStatusBitValue(2, 6); },
                    false, 1000);
                if(Features.Tuning)
                {
                    // Tuning Enabled pairs byte 1 bit 4 with byte 2 bit 7, the same bit
                    // GetTuningState0IndicatorOn uses for its enable flag.
                    dualPulsingBox.AddDualIndicator("Tuning Enabled", LEDColor.Green,
                        delegate() { return GetProcessStatusBitValue(1, 4); },
                        delegate () { return GetProcessStatusBitValue(2, 7); },
                        false, 1000);
                    // The two delegates are the combined-bit tuning checks for the main state and
                    // for state 0.
                    dualPulsingBox.AddDualIndicator("Tuning ", LEDColor.Green,
                            GetTuningIndicatorOn,
                            GetTuningState0IndicatorOn, false, 1000);
                    dualPulsingBox.AddDualIndicator("Tuned", LEDColor.Green,
                        delegate() { return GetProcessStatusBitValue(0, 0); },
                        delegate () { return GetProcessStatusBitValue(2, 0); },
                        false, 1000);
                }
                // Frequency Ramping pairs two adjacent bits of byte 1: bit 1 for the main state
                // and bit 2 for state 0.
                dualPulsingBox.AddDualIndicator("Frequency Ramping", LEDColor.Green,
                    delegate() { return GetProcessStatusBitValue(1, 1); },
                    delegate () { return GetProcessStatusBitValue(1, 2); },
                    false, 1000);

                boxes.Add(dualPulsingBox);
            }

            // The Limits box is built only in ALTEVEL mode. Its bits come from the control loop
            // status, not the process status.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl limitsBox = new IndicatorBoxBaseControl("Limits");
                // The Limits box reads bytes 0 and 1 of the control loop status, so that snapshot
                // value needs at least two bytes.
                limitsBox.AddIndicator("Dissipation Limit", LEDColor.Orange,
                    delegate() { return GetControlLoopStatusBitValue(0, 1); }, false);
                limitsBox.AddIndicator("PA Current Limit", LEDColor.Orange,
                    delegate() { return GetControlLoopStatusBitValue(0, 3); }, false);
                limitsBox.AddIndicator("Reflected Limit", LEDColor.Orange,
                    delegate() { return GetControlLoopStatusBitValue(0, 5); }, false);
                limitsBox.AddIndicator("Phantom Limit", LEDColor.Orange,
                    delegate() { return GetControlLoopStatusBitValue(1, 3); }, false);
                limitsBox.AddIndicator("Exciter Current Limit", LEDColor.Orange,
                    delegate() { return GetControlLoopStatusBitValue(1, 7); }, false);

                boxes.Add(limitsBox);
            }

            return boxes;
        }

        // Returns false when GetSnapshotValue reports no process status, so the LEDs show off
        // until a snapshot exists. For example, with value[0] = 0x20 and (0, 5): 0x20 >> 5 is 1, 1
        // & 1 is 1, so RF Status is on. The array has to be longer than valByte, and this class
        // reads bytes 0 to 3.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] value;

            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out value))
            {
                //Get the bit value
                return (((value[valByte] >> valBit) & 1) == 1);
            }

            return false;
        }
        // Works the same as the process status helper, but on the control loop status value; the
        // callers in this class use bytes 0 and 1. For example, with value[1] = 0x80 and (1, 7),
        // the result is true.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] value;

            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out value))
            {
                //Get the bit value
                return (((value[valByte] >> valBit) & 1) == 1);
            }

            return false;
        }
        // Reads the process status through the Snapshot indexer rather than GetSnapshotValue, and
        // needs bytes 0 and 1. Tuning is shown only when byte 1 bit 4 and byte 0 bit 5 are set and
        // byte 0 bit 0 is clear. For example, byte 1 = 0x10 and byte 0 = 0x20 gives true, while
        // byte 0 = 0x21 gives false because bit 0 is set.
        protected virtual bool GetTuningIndicatorOn()
        {
            //Extract values from snapshot
            //IGNITION_STATUS
            byte[] igStatb = Snapshot[SnapshotVars.ProcessStatus];
            bool tunIgnEn = ((igStatb[1] >> 4) & 1) == 1;
            bool igCfgContSweep = (igStatb[0] & 1) == 1;
            bool frampRampComplete = ((igStatb[0] >> 5) & 1) == 1;

            return tunIgnEn && frampRampComplete && !igCfgContSweep;
        }
        // The state 0 variant takes its enable bit (bit 7) and sweep bit (bit 0) from byte 2, but
        // shares byte 0 bit 5 with the main-state check. So with byte 2 = 0x80 and byte 0 = 0x20
        // it returns true, and setting byte 2 to 0x81 turns it off.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            //Extract values from snapshot
            //IGNITION_STATUS
            byte[] igStatb = Snapshot[SnapshotVars.ProcessStatus];
            bool tunIgnEn = ((igStatb[2] >> 7) & 1) == 1;
            bool igCfgContSweep = (igStatb[2] & 1) == 1;
            bool frampRampComplete = ((igStatb[0] >> 5) & 1) == 1;

            return tunIgnEn && frampRampComplete && !igCfgContSweep;
        }
        // Returns Features.HALO, so this LED can only change if that flag changes.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }
        // Builds a fresh list on each call. Five forms are added unconditionally before the
        // optional Statistics and FastDAQ forms, and AutoRun is always last. Each entry comes from
        // its Get…Form method; the AEBus command and log forms use the overrides at the end of
        // this class.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> elvoZos = new List<ElvoZo>();

            //Add in standard control tools
            elvoZos.Add(GetAEBusCmdForm());
            elvoZos.Add(GetAEBusLogForm());
            elvoZos.Add(GetConfigurationForm());
            elvoZos.Add(GetLoggingForm());
            elvoZos.Add(GetSmithChartForm());
            elvoZos.Add(GetMonitorForm());
            // Statistics and FastDAQ are omitted entirely, not disabled, when their feature flags
            // are off.
            if (Features.Statistics) { elvoZos.Add(GetStatisticsForm()); }
            if (Features.FastDAQ) { elvoZos.Add(GetFastDAQForm()); }
            elvoZos.Add(GetAutoRunForm());

            return elvoZos;
        }
        // Each tuple holds a label, a callback returning int, and two images. Reset and
        // RestoreFactoryDefaults are passed as method groups, so the command runs only when the
        // host invokes the Func.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> aeStaCommands = new List<Tuple<string, Func<int>, Image, Image>>();
            //Add the commands available in this mode
            aeStaCommands.Add(new Tuple<string, Func<int>,Image, Image>("Reset", Reset, Resources.Reset, Resources.Reset));
            // Restore Factory Defaults passes null for both images, whereas Reset passes
            // Resources.Reset twice.
            aeStaCommands.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));

            return aeStaCommands;
        }
        // Unlike the standard list, these seven forms are added without any feature check, in this
        // order.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            List<ElvoZo> elvoZos = new List<ElvoZo>();

            //Add in advanced control tools
            elvoZos.Add(GetTechnicalForm());
            elvoZos.Add(GetEEPROMForm());
            elvoZos.Add(GetConfigFileEditorForm());
            elvoZos.Add(GetResetStatisticsForm());
            elvoZos.Add(GetDataLoggingForm());
            elvoZos.Add(GetSweepLogForm());
            elvoZos.Add(GetEasyButtonForm());

            return elvoZos;
        }
        // Returns a new, empty, non-null list, so the host gets no advanced commands for this
        // device.
        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> aeAdvCommands = new List<Tuple<string, Func<int>, Image, Image>>();
            
            return aeAdvCommands;
        }
        protected override ElvoZo GetAEBusLogForm()
        {
            // A new AEBusLogForm is created on every call and nothing is cached, so each call to
            // GetStandardToolForms produces a separate instance.
            return new AEBusLogForm(this);
        }
        protected override ElvoZo GetAEBusCmdForm()
        {
            // This is created anew on each call in the same way and receives this device so it can
            // send commands through it.
            return new AEBusCmdForm(this);
        }
    }
}
