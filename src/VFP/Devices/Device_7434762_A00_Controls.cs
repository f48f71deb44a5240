/*
 * Builds the user interface for device 7434762 Rev A00: the main window layout, the basic view,
 * the status indicator boxes, the list of tool forms and the standard commands. Almost every
 * status lamp is a delegate. Each time a lamp is invoked, it reads one bit from the ProcessStatus
 * or ControlLoopStatus byte array in the device snapshot, so the lamps follow the latest snapshot
 * rather than a value captured when they were built. Which panels, lamps and forms appear is
 * decided on each call from the Features flags and from AppStatus.VFP_MODE. GetMainForm calls
 * GetIndicatorBoxes and GetBasicViewControl, so overriding either one also changes the main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// Class that defines device 7434762 Rev A00.
    /// </summary>
    internal partial class Device_7434762_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        /// <inheritdoc/>
        public override VFP.Forms.Main.MainVFPForm GetMainForm()
        {
            // Every readout and input control below is given this device instance as its data
            // source, so all panels of the window read and write the same device object.
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            // The power on/off control goes into the form's dedicated power panel slot rather than
            // into the center list with the other controls.
            PowerOnOffUserControl controlPanel = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(controlPanel);

            // The left panel gets the boxes from GetIndicatorBoxes in list order. That method
            // reads the feature flags and mode when it is called, so the boxes reflect the state
            // at the moment this form is built.
            foreach (UserControl u in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(u);
            }

            // The center readouts leave State at its default. The copies built for the State 0 tab
            // further down set State to 0 explicitly.
            FrequencyReadoutSingleDualPulsingControl freqReadOutPanel = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(freqReadOutPanel, WidthAdjust.FullWidth);

            PowerReadoutSingleDualPulsingControl powerReadOutPanel = new PowerReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(powerReadOutPanel, WidthAdjust.FullWidth);
            
            ControlModeUserControl controlModePanel = new ControlModeUserControl(this);
            // Control mode and regulation mode are the only center controls added at HalfWidth.
            // Every other center control is FullWidth.
            mainForm.AddCenterPanelControl(controlModePanel, WidthAdjust.HalfWidth);

            RegulationModeUserControl regModePanel = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regModePanel, WidthAdjust.HalfWidth);

            SetpointUserControl setpointPanel = new SetpointUserControl(this);
            mainForm.AddCenterPanelControl(setpointPanel, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl ERBPanel = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(ERBPanel, WidthAdjust.FullWidth);

            // The device info container is created without the device; only the tabs placed inside
            // it receive it.
            DeviceInfoBaseControl deviceInfoPanel = new DeviceInfoBaseControl();

            UnitInfoControl unitInfoPanel = new UnitInfoControl(this);
            deviceInfoPanel.AddTab("Info", unitInfoPanel, false);

            // The statistics tab exists only in ALTEVEL mode, so the position of the later tabs
            // depends on the mode.
            if(AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl statisticsPanel = new FenneRoControl(this);
                deviceInfoPanel.AddTab("Statistics", statisticsPanel, false);
            }

            // Status and Faults are added after the optional Statistics tab, so their tab
            // positions shift by one between the two modes.
            ProcessStatusControl statusPanel = new ProcessStatusControl(this);
            deviceInfoPanel.AddTab("Status", statusPanel, false);

            FaultsWarningsControl faultsPanel = new FaultsWarningsControl(this);
            deviceInfoPanel.AddTab("Faults", faultsPanel, false);


            // This right-hand tab control always holds the Unit Info tab and, with dual pulsing, a
            // second tab for State 0. It is added to the right panel only after all its tabs are
            // filled.
            MainFormSubTabControl mainFormSubTab = new MainFormSubTabControl();
            mainFormSubTab.Alignment = TabAlignment.Right;

            mainFormSubTab.AddTab("Unit Info", deviceInfoPanel, false);

            if (Features.DualPulsing)
            {
                // With dual pulsing, a second set of frequency readout, power readout, regulation
                // mode and setpoint controls is built with State set to 0. This set uses the
                // dual-pulsing regulation and setpoint classes and sits in a right-to-left flow
                // layout on the State 0 tab.
                MainFormFlowLayout state0FlowLayout = new MainFormFlowLayout();
                state0FlowLayout.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl freqReadOutPanelState0 = new FrequencyReadoutSingleDualPulsingControl(this);
                // State is set before the control is placed in the layout, so the control already
                // has State 0 when the layout receives it.
                freqReadOutPanelState0.State = 0;
                state0FlowLayout.AddControl(freqReadOutPanelState0, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl powerReadOutPanelState0 = new PowerReadoutSingleDualPulsingControl(this);
                powerReadOutPanelState0.State = 0;
                state0FlowLayout.AddControl(powerReadOutPanelState0, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl state0RegModeControlPanel = new RegulationModeDualPulsingControl(this);
                state0RegModeControlPanel.State = 0;
                state0FlowLayout.AddControl(state0RegModeControlPanel, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingControl setpointDualLevelPulsingControlPanel = new SetpointDualLevelPulsingControl(this);
                setpointDualLevelPulsingControlPanel.State = 0;
                state0FlowLayout.AddControl(setpointDualLevelPulsingControlPanel, WidthAdjust.FullWidth);

                mainFormSubTab.AddTab("State 0", state0FlowLayout, false);
            }

            mainForm.AddRightPanelControl(mainFormSubTab, WidthAdjust.FullWidth);

            // The basic view comes from the virtual GetBasicViewControl, so a derived device that
            // overrides it changes what the main form shows.
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }

        /// <summary>
        /// Generates the Basic View Control to be shown in the Basic View window.
        /// To create custom Basic View Controls, derive a new class from BasicViewStandardControl and BasicViewDualPulsingControl
        /// from this method.
        /// </summary>
        /// <returns>The basic view control to be shown in the basic view window.</returns>
        public virtual Control GetBasicViewControl()
        {
            // Both branches build the same four lamps (RF Status, Interlock Status, Faults,
            // Warnings) from the same status bits. With dual pulsing, Out Of Setpoint becomes one
            // dual indicator pairing byte 0 bit 7 with byte 2 bit 6. Otherwise it is a single lamp
            // on byte 0 bit 7.
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);

                // These byte and bit pairs match those used for the same labels in
                // GetIndicatorBoxes, so moving a status bit means editing both methods. Each
                // lambda runs when the indicator polls it, not here.
                basicView.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                
                return basicView;
            }
            else
            {
                // The standard branch passes 200 as the last argument for every lamp, including
                // Out Of Setpoint. The dual branch passes 1000 for its dual indicator.
                BasicViewStandardControl basicView = new BasicViewStandardControl(this);

                basicView.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                basicView.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);

                return basicView;
            }
        }

        // Returns three to five boxes in this order: RF Status, Operation Status, Enabled
        // Features, then Dual Pulsing if that feature is on, then Limits in that mode. Lamps
        // inside each box follow the order of the AddIndicator calls.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorPanels = new List<UserControl>();

            IndicatorBoxBaseControl rfStatusIndicators = new IndicatorBoxBaseControl("RF Status");
            rfStatusIndicators.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
            rfStatusIndicators.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
            indicatorPanels.Add(rfStatusIndicators);

            IndicatorBoxBaseControl opStatusIndicators = new IndicatorBoxBaseControl("Operation Status");
            opStatusIndicators.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
            opStatusIndicators.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
            // The CEX Locked lamp reads byte 3 bit 7. The CEX Enabled lamp in the next box reads
            // byte 3 bit 4.
            if (Features.CEX)
                opStatusIndicators.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); }, false, 200);
            // Without dual pulsing, Out Of Setpoint, Frequency Ramping and the tuning lamps are
            // single lamps here. With dual pulsing, the same first bits reappear as paired lamps
            // in the Dual Pulsing box instead.
            if (!Features.DualPulsing)
            {
                opStatusIndicators.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                opStatusIndicators.AddIndicator("Frequency Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, false, 200);
                if (Features.Tuning)
                {
                    // Unlike its neighbours, the Tuning lamp is not a single bit. It is computed
                    // by GetTuningIndicatorOn from three bits.
                    opStatusIndicators.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    opStatusIndicators.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            if (Features.Pulsing)
            {
                opStatusIndicators.AddIndicator("Pulse Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 4); }, false, 200);
            }
            // Protection Limit is added unconditionally, so it is always the last lamp in
            // Operation Status whatever features are set.
            opStatusIndicators.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); }, false, 200);
            indicatorPanels.Add(opStatusIndicators);

            IndicatorBoxBaseControl enabledFeaturesIndicators = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                enabledFeaturesIndicators.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); }, false, 200);
            if (Features.CEX)
                enabledFeaturesIndicators.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); }, false, 200);
            // Tuning Enabled appears here only without dual pulsing. With dual pulsing it is a
            // dual indicator in the Dual Pulsing box, pairing byte 1 bit 4 with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning)
                enabledFeaturesIndicators.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, false, 200);
            if (Features.ArcManagement)
                enabledFeaturesIndicators.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); }, false, 200);
            // The HALO lamp reads the HALO feature flag through GetHALOEnabledIndicatorOn rather
            // than any snapshot status bit.
            enabledFeaturesIndicators.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            enabledFeaturesIndicators.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); }, false, 200);
            indicatorPanels.Add(enabledFeaturesIndicators);

            if (Features.DualPulsing)
            {
                // Each dual indicator takes two delegates. The first reads the same bit as the
                // matching single-state lamp; the second reads another bit. For example, Tuned
                // pairs byte 0 bit 0 with byte 2 bit 0, and Frequency Ramping pairs byte 1 bit 1
                // with byte 1 bit 2.
                IndicatorBoxDualPulsingControl dualPulsingIndicatorPanel = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                dualPulsingIndicatorPanel.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);

                if (Features.Tuning)
                {
                    dualPulsingIndicatorPanel.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // Tuning uses the two computed delegates, so its first lamp matches the
                    // single-state Tuning lamp and its second applies the same test to the state 0
                    // bits.
                    dualPulsingIndicatorPanel.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualPulsingIndicatorPanel.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }

                dualPulsingIndicatorPanel.AddDualIndicator("Frequency Ramping", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, () => { return GetProcessStatusBitValue(1, 2); }, false, 1000);
                
                indicatorPanels.Add(dualPulsingIndicatorPanel);
            }

            // The limit indicators read the control-loop status and are added only in ALTEVEL
            // mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The limit lamps read the ControlLoopStatus snapshot array through
                // GetControlLoopStatusBitValue instead of ProcessStatus.
                IndicatorBoxBaseControl limitIndicators = new IndicatorBoxBaseControl("Limits");
                limitIndicators.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 0); }, false, 200);
                limitIndicators.AddIndicator("Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 2); }, false, 200);
                limitIndicators.AddIndicator("Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); }, false, 200);
                limitIndicators.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 6); }, false, 200);
                limitIndicators.AddIndicator("Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 2); }, false, 200);
                limitIndicators.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 4); }, false, 200);
                indicatorPanels.Add(limitIndicators);
            }

            return indicatorPanels;
        }

        // Returns bit valBit of byte valByte from the ProcessStatus snapshot, or false when
        // GetSnapshotValue reports no value. For example, if byte 0 is 0x20 and valBit is 5, then
        // 0x20 >> 5 is 1 and masking gives 1, so the result is true. With valBit 7 the shift gives
        // 0, so the result is false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] procStatus;
            if(GetSnapshotValue(SnapshotVars.ProcessStatus, out procStatus))
            {
                // The byte is widened to int before shifting, so valBit values 8 through 31 shift
                // out every bit and return false. A valByte past the end of the array throws
                // IndexOutOfRangeException.
                return (((procStatus[valByte] >> valBit) & 0b0_0000_0001) == 1);
            }

            return false;
        }

        // Same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus array.
        // It also returns false when that snapshot value is unavailable.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] ctrlStatus;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out ctrlStatus))
            {
                return (((ctrlStatus[valByte] >> valBit) & 0b0_0000_0001) == 1);
            }

            return false;
        }
        // Lights the single-state Tuning lamp only when byte 1 bit 4 and byte 0 bit 5 are set and
        // byte 0 bit 0 is clear. These are the bits behind Tuning Enabled, RF Status and Tuned.
        // For example, byte 0 = 0x20 and byte 1 = 0x10 give true; byte 0 = 0x21 gives false. It
        // indexes Snapshot directly rather than going through GetSnapshotValue, so it has no false
        // fallback.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] procStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool userCardEnable = (((procStatus[1] >> 4) & 0b0_0000_0001) == 1);
            bool busSerialTuneState = (((procStatus[0] >> 0) & 0b0_0000_0001) == 1);
            bool rfServo = (((procStatus[0] >> 5) & 0b0_0000_0001) == 1);


            return (userCardEnable && rfServo && !busSerialTuneState);
        }
        // State 0 counterpart of GetTuningIndicatorOn. It needs byte 2 bit 7 (the state 0 Tuning
        // Enabled bit) and byte 0 bit 5 (RF Status) set, and byte 2 bit 0 (the state 0 Tuned bit)
        // clear. For example, byte 0 = 0x20 and byte 2 = 0x80 give true; byte 2 = 0x81 gives
        // false.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] procStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool state0Tune = (((procStatus[2] >> 7) & 0b0_0000_0001) == 1);
            bool tuneFault = (((procStatus[2] >> 0) & 0b0_0000_0001) == 1);
            bool rfServo = (((procStatus[0] >> 5) & 0b0_0000_0001) == 1);

            return (state0Tune && rfServo && !tuneFault);
        }
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        /// <inheritdoc/>
        public override List<ElvoZo> GetStandardToolForms()
        {
            // Seven forms are always listed, in this order. Statistics adds two and FastDAQ adds
            // one, and customer data logging is always last, so the list holds 8 to 11 entries.
            List<ElvoZo> toolForms = new List<ElvoZo>();

            toolForms.Add(GetAEBusCmdForm());
            toolForms.Add(GetAEBusLogForm());
            toolForms.Add(GetConfigurationForm());
            toolForms.Add(GetLoggingForm());
            toolForms.Add(GetSmithChartForm());
            toolForms.Add(GetMonitorForm());
            toolForms.Add(GetAutoRunForm());

            // The statistics and pulse-synchronized data forms share one feature flag, so they are
            // added or left out together.
            if (Features.Statistics)
            {
                toolForms.Add(GetStatisticsForm());
                toolForms.Add(GetPulseSynchronizedDataForm());
            }

            if (Features.FastDAQ)
            {
                toolForms.Add(GetFastDAQForm());
            }

            toolForms.Add(GetCustomerDataLoggingForm());

            return toolForms;
        }

        /// <inheritdoc/>
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            // Each command tuple holds its label, the delegate run when the command is chosen, and
            // two images. This device registers one command and passes null for both images.
            List<Tuple<string, Func<int>, Image, Image>> standardCmds = new List<Tuple<string, Func<int>, Image, Image>>();

            standardCmds.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));

            return standardCmds;
        }
    }
}
