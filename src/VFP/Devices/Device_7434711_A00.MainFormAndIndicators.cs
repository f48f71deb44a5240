using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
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
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    // Device_7434711_A00
    //
    // * Contains shared code for device type 7434711_A00 deployed as CoaxialRemote.
    // * Implements all features required by CoaxialRemote.
    //
    // * GetBasicViewControl returns a BasicView control with customized
    //   indicators depending on whether DualPulsing feature is enabled
    //   or not.
    // * The AEBusLog, AEBusCmd, and IndicatorBoxes GUI controls are
    //   overridden to have CoaxialRemote specific bits and indicators.
    // * GetMainForm has CoaxialRemote specific elements.
    // * GetConfigurationForm is overridden to display additional information
    //   for CoaxialRemote.
    // * Various status indicator functions are overridden for CoaxialRemote.
    // * Any other CoaxialRemote related code.
    //
    partial class Device_7434711_A00 : AEDevice,
        // Left Panel
        IPowerOnOff,
        // Center Panel
        IControlMode,
        IRegulationModeMultiLevelPulsing, // CoaxialRemote has separate Regulation Mode for each state
        IRegulationMode, // CoaxialRemote has an IRegulationMode to support conditional display of options
        ISetpointDualLevelPulsing, // CoaxialRemote has separate Setpoint for each state
        ISetpoint, // CoaxialRemote has an ISetpoint to support conditional display of MinSetpoint and MaxSetpoint
        IPowerReadoutSingleDualPulsing, // CoaxialRemote has separate Power readout for each state
        IFrequencyReadoutSingleDualPulsing, // CoaxialRemote has separate Frequency readout for each state
        IExternalReadbackBias,
        // Main Panel
        IUnitInfo,
        IGeneratorReadings,
        IFaultsWarnings,
        IFenneRo,
        IProcessStatus,
        IBasicViewDualPulsing, // CoaxialRemote has a different BasicView when DualPulsing is enabled
        IBasicViewStandard, // CoaxialRemote has a different BasicView when DualPulsing is not enabled
        // Configuration Panel
        ITuningParametersDualLevelPulsing, // CoaxialRemote has a different TuningParameters editor
        IGammaThresholdMultiLevelPulsing, // CoaxialRemote has a different GammaThreshold editor for each state
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, // CoaxialRemote has a different FrequencyBasicMemoryAndRamping when in DualPulsingMemory mode
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, // CoaxialRemote has a different FrequencyBasicAndMemoryMode when in DualPulsingMemory mode
        IFrequencyBasicMultiLevelPulsing, // CoaxialRemote has a different FrequencyBasic when in DualPulsingMemory mode.
        IFrequencyBasic, // CoaxialRemote has a different FrequencyBasic that auto-updates the FrequencyOffset on FrequencyCenter updates
        IFrequencyBasicMemoryAndRampTime, // CoaxialRemote has a different FrequencyBasicMemoryAndRampTime when Efficiency Optimizing is enabled
        IFrequencyBasicAndMemoryMode, // CoaxialRemote has a different FrequencyBasicMemoryMode when DualPulsing=False and LegacyPulsingSupport=False
        IIgnitionMode, // CoaxialRemote has an IIgnitionMode to support conditional display of options
        IFrequencyStepMultiLevelPulsing, // CoaxialRemote has a different FrequencyStep for each state
        IFrequencyStep, // CoaxialRemote has an IFrequencyStep to support conditional display of FrequencyStep when in Manual Tuning Mode with no step option
        IFrequencyStepGain, // CoaxialRemote has an IFrequencyStepGain to support conditional display of FrequencyStepGain when in Automatic Tuning Mode
        IFrequencyTuningMode, // CoaxialRemote has an IFrequencyTuningMode to support conditional display of options
        IFrequencyTuningMaskTimeMultiLevelPulsing, // CoaxialRemote has a different TuningMaskTime for each state
        ISweepParametersMultiLevelPulsing, // CoaxialRemote has a different SweepParameters for each state
        IFrequencySkip, // CoaxialRemote has an IFrequencySkip to support conditional display of options
        IConfigurableIgnitionMultiLevelPulsing, // CoaxialRemote has a different ConfigurableIgnition for each state
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, // CoaxialRemote has a different FastIgnitionTuningStepBounds for each state
        IFastIgnitionTuningStepBounds, // CoaxialRemote has an IFastIgnitionTuningStepBounds to support conditional display of options
        IFastIgnitionTuning, // CoaxialRemote has an IFastIgnitionTuning to support conditional display of options
        IFastIgnition, // CoaxialRemote has an IFastIgnition to support conditional display of options
        IModelBasedMultiLevelPulsing, // CoaxialRemote has an IModelBasedMultiLevelPulsing to support conditional display of options
        IModelBasedMultiLevelPulsingAE, // CoaxialRemote has a different ModelBasedMultiLevelPulsingAE for each state
        ISetPointRampingMultiLevelPulsing, // CoaxialRemote has a different SetpointRamping for each state
        // Configuration Panel - Pulsing
        IPulsingMode, // CoaxialRemote has an IPulsingMode to support conditional display of options
        IPulsingParametersTenthsSimultaneousSend, // CoaxialRemote has a different PulsingParametersTenthsSimultaneousSend for each state
        ISyncDelayDualPulsing, // CoaxialRemote has a different SyncDelay for DualPulsing mode
        ISlaveDualPulsing, // CoaxialRemote has a different Slave for DualPulsing mode
        IPulsingOutput, // CoaxialRemote has a different Pulsing Output for each state
        IPulseWarningErrorThreshold, // CoaxialRemote has a different PulseWarningErrorThreshold for each state
        IPulseWarningFaultStatus, // CoaxialRemote has an IPulseWarningFaultStatus to support conditional display of options
        IPulseMeasurementDelays, // CoaxialRemote has a different PulseMeasurementDelays for each state
        IMeasuredPulsingParameters, // CoaxialRemote has a different MeasuredPulsingParameters for each state
        IPulsingCapabilities, // CoaxialRemote has a different PulsingCapabilities for each state
        IPowerEdgeRampingDualPulsing, // CoaxialRemote has a different PowerEdgeRamping for each state
        IFrequencyEdgeRampingDualPulsing, // CoaxialRemote has a different FrequencyEdgeRamping for each state
        IPulseModulation, // CoaxialRemote has an IPulseModulation to support conditional display of options
        IPulseBoost, // CoaxialRemote has an IPulseBoost to support conditional display when PulseModulation is not Disabled.
        // Configuration Panel - Others
        IPowerLimitsCorrectionCoeff, // CoaxialRemote has IPowerLimitsCorrectionCoeff and IPowerLimits separated since IPowerLimitsCorrectionCoeff is a read-only view
        IPowerLimits,
        INetwork, // CoaxialRemote has an INetwork to support adding additional information
        IWatchdog,
        IIMDControl,
        ISetpointChangeMaskTime, // CoaxialRemote has separate Setpoint Change Mask Time fields for Standard and Dual Pulsing tabs
        IRampingMemoryMode, // CoaxialRemote has an IRampingMemoryMode to support conditional display of options
        ISerialPort, // CoaxialRemote has an ISerialPort to support adding additional information
        IRecipe,
        IEditRecipeDualPulsingFinalOutput, // Implements special IEditRecipeDualPulsing interface to support conditional display of "Final Output" state
        IEditRecipeDualPulsing, // CoaxialRemote has a different EditRecipe form when DualPulsing is enabled
        IEditRecipe, // Implements special IEditRecipe interface to support display of MultiLevelPulsing states
        IArcConfigurationReflectedPowerThreshold, // CoaxialRemote has an IArcConfigurationReflectedPowerThreshold to support conditional display of options
        IArcConfiguration, // CoaxialRemote has an IArcConfiguration to support conditional display of options
        IArcStatus, // CoaxialRemote has a different Arc Status form when Legacy support is enabled
        ICexControl, // CoaxialRemote has separate ICEXControl for RTDOptimized and ClosedLoop CEXModes for each state
        IUnlockedFaultLatchState, // CoaxialRemote has an IUnlockedFaultLatchState to support conditional display of options
        IUserCardLowScale, // CoaxialRemote has an IUserCardLowScale to support conditional display of options
        IUserReadbackFilterConfig, // CoaxialRemote contains a different UserReadbackFilter table for each state
        IUserCardConfiguration, // CoaxialRemose has an IUserCardConfiguration to support conditional display of options
        IReflectedPowerTimer,
        IRealTimeClock, // CoaxialRemote has an IRealTimeClock to support conditional display of options
        IDualPulsingParamConsolidated, // CoaxialRemose has an IDualPulsingParamConsolidated since it's used for both General and Dual Pulsing
        IPINReadOnly,
        ISyncTech,
        IReflectionCoefficient,
        // Technical Features
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4, // CoaxialRemote has a different FanOperation for each state
        IFanSpeed4SingleCommand, // CoaxialRemote has an IFanSpeed4SingleCommand to support conditional display of options
        IFanSmokeDetector2, // CoaxialRemote has an IFanSmokeDetector2 to support conditional display of options
        IFanAirFlow,
        ILEDPanel, // CoaxialRemote has a different LED Panel form when CoaxialRemote=True (extra feature), and a different display when SyncTech=True
        IACLine3Phase, // CoaxialRemote has a different AC Line when SyncTech=True
        IDCRailVoltage,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC, // CoaxialRemote has an interface for each SPI bus that contains different parameters
        IMainBoostADC,
        IBuckADC,
        IBuckADC25,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNV,
        IMaskedFaultsNVSetState,
        IRegisterEditorDualPulsing, // Uses the RegisterEditorDualPulsing form since DualPulsing might be enabled.
        IDCSectionFPGA, // Uses the DCSectionFPGA form since SyncTech might be enabled.
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IMeasurementDelayTimeDualPulsing,
        IDCFaultLog,
        IEEPROM,
        IEEPROMDigitalSignature,
        IConfigFile,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, // CoaxialRemote contains a different set of parameters to control the state
        IFastDAQ,
        IUserCardBase,
        IOutputLatchData, IInputLatchData,
        IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IUserCardADC,
        IResetStatistics,
        ISmithChart,
        IDataLogging, // Uses the DataLogging.CoaxialRemoteDataLogging form since DualPulsing might be enabled
        IInternalLoggingWithStatus, // Uses an DataLogging.IInternalLoggingWithStatus interface since DualPulsing might be enabled. It's the same as IInternalLogging when not using DualPulsing.
        IInternalLogging, // Used in DataLogging.DataLogging form, contains characteristics specific to non-"Internal logging with status" option.
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync, // Uses SweepLog.SweepLogForm since SyncTech might be enabled
        ISweepLog, // Used in SweepLog.SweepLogForm, contains characteristics specific to non-"Internal logging with status" option.
        ITuningLogDualPulsing, // Uses the TuningLog.TuningLogDualPulsingForm form since DualPulsing might be enabled
        ITuningLog, // Used in TuningLog.DataLogging, contains characteristics specific to non-"Internal logging with status" option.
        IDeviceConfig,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // needed because COAXIALREMOTE has different graphic Model
        public override MainVFPForm GetMainForm()
        {
            //Main panel
            StandardLayoutMainVFPForm form = new StandardLayoutMainVFPForm(this);
            PowerOnOffUserControl powerControl = new PowerOnOffUserControl(this);
            form.SetPowerPanelControl(powerControl);

            // Left panel
            foreach (UserControl indicatorBox in GetIndicatorBoxes())
            {
                form.AddLeftPanelControl(indicatorBox);
            }

            // Center panel
            FrequencyReadoutSingleDualPulsingControl frequency = new FrequencyReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(frequency, WidthAdjust.FullWidth);
            PowerReadoutSingleDualPulsingControl power = new PowerReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(power, WidthAdjust.FullWidth);

            ControlModeUserControl controlMode = new ControlModeUserControl(this);
            // The control and regulation mode controls are both HalfWidth, so they sit side by
            // side on one row.
            form.AddCenterPanelControl(controlMode, WidthAdjust.HalfWidth); // HalfWidth
            RegulationModeUserControl regulationMode = new RegulationModeUserControl(this);
            form.AddCenterPanelControl(regulationMode, WidthAdjust.HalfWidth); //HalfWidth

            SetpointUserControl setpoint = new SetpointUserControl(this);
            form.AddCenterPanelControl(setpoint, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl exRead = new ExternalReadbackBiasControl(this);
            form.AddCenterPanelControl(exRead, WidthAdjust.FullWidth);

            // Main info panel right
            DeviceInfoBaseControl mainInfoPanel = new DeviceInfoBaseControl();
            UnitInfoControl unitInfo = new UnitInfoControl(this);
            mainInfoPanel.AddTab("Info", unitInfo, false);
            // The Statistics tab exists only in AE mode, so the tab order differs between modes.
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                FenneRoControl statistics = new FenneRoControl(this);
                mainInfoPanel.AddTab("Statistics", statistics, false);
            }

            ProcessStatusControl processStatus = new ProcessStatusControl(this);
            mainInfoPanel.AddTab("Status", processStatus, false);
            FaultsWarningsControl faultsWarnings = new FaultsWarningsControl(this);
            mainInfoPanel.AddTab("Faults", faultsWarnings, false);

            // Main panel information
            MainFormSubTabControl mainInfo = new MainFormSubTabControl();
            mainInfo.Alignment = TabAlignment.Right;
            mainInfo.AddTab("Unit Info", mainInfoPanel, false);
            // With DualPulsing on, an extra "State 0" tab repeats the frequency, power, regulation
            // mode and setpoint controls. Each of these has State set to 0, which binds it to the
            // state 0 values instead of the main state.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout multiState0 = new MainFormFlowLayout();
                // Uses RightToLeft flow so the layout matches the right-aligned tab strip.
                multiState0.FlowDirection = FlowDirection.RightToLeft;
                FrequencyReadoutSingleDualPulsingControl multiState0Frequency = new FrequencyReadoutSingleDualPulsingControl(this);
                multiState0Frequency.State = 0;
                multiState0.AddControl(multiState0Frequency, WidthAdjust.FullWidth);
                PowerReadoutSingleDualPulsingControl multiState0Power = new PowerReadoutSingleDualPulsingControl(this);
                multiState0Power.State = 0;
                multiState0.AddControl(multiState0Power, WidthAdjust.FullWidth);
                RegulationModeDualPulsingControl multiState0RegulationMode = new RegulationModeDualPulsingControl(this);
                multiState0RegulationMode.State = 0;
                multiState0.AddControl(multiState0RegulationMode, WidthAdjust.HalfWidth);
                SetpointDualLevelPulsingControl multiState0Setpoint = new SetpointDualLevelPulsingControl(this);
                multiState0Setpoint.State = 0;
                multiState0.AddControl(multiState0Setpoint, WidthAdjust.FullWidth);
                mainInfo.AddTab("State 0", multiState0, false);
            }
            form.AddRightPanelControl(mainInfo, WidthAdjust.FullWidth);
            // Calls the virtual GetBasicViewControl, so a subclass override changes the basic view
            // without touching this method.
            form.AddBasicViewControl(GetBasicViewControl());
            return form;
        }

        // Builds the basic view with the same core indicators in both modes. Under DualPulsing,
        // "Out Of Setpoint" becomes a dual indicator: byte 0 bit 7 for the main state and byte 2
        // bit 6 for state 0. It also uses a 1000 interval instead of 200. These indices must stay
        // in step with GetIndicatorBoxes, because both read the same status layout.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);
                basicView.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicView;
            }
            else
            {
                BasicViewStandardControl basicView = new BasicViewStandardControl(this);
                basicView.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                basicView.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                return basicView;
            }
        }

        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Builds the left-panel LED groups. The feature flags decide which indicators exist. Under
        // DualPulsing, the single-state "Out Of Setpoint" and tuning LEDs are left out of
        // "Operation Status" and "Enabled Features". They reappear as paired state indicators in
        // the "Dual Pulsing" box, so each appears exactly once.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorBoxes = new List<UserControl>();

            IndicatorBoxBaseControl genInfo = new IndicatorBoxBaseControl("RF Status");
            genInfo.AddIndicator("RF Status", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
            genInfo.AddIndicator("Interlock Status", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
            indicatorBoxes.Add(genInfo);

            IndicatorBoxBaseControl errWarn = new IndicatorBoxBaseControl("Operation Status");
            errWarn.AddIndicator("Faults", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
            errWarn.AddIndicator("Warnings", LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
            if (Features.CEX)
            {
                errWarn.AddIndicator("CEX Locked", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); }, false, 200);
            }
            if (!Features.DualPulsing)
            {
                errWarn.AddIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                if (Features.Tuning)
                {
                    // The trailing space in this label is intentional and must be kept.
                    errWarn.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200); //"Tuning" is padded by 1 space to avoid conflict with "Tuned"
                    errWarn.AddIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            errWarn.AddIndicator("Protection Limit", LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); }, false, 200);
            indicatorBoxes.Add(errWarn);

            IndicatorBoxBaseControl options = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                options.AddIndicator("Pulsing Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                options.AddIndicator("CEX Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            // Tuning Enabled appears here only outside DualPulsing. With DualPulsing on, the
            // paired version in the "Dual Pulsing" box replaces it.
            if (!Features.DualPulsing && Features.Tuning)
            {
                options.AddIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, false, 200);
            }
            if (Features.ArcManagement)
            {
                options.AddIndicator("Arc Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); }, false, 200);
            }
            // HALO is added unconditionally. Its state comes from the feature flag, not from a
            // status bit.
            options.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            options.AddIndicator("Recipe Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); }, false, 200);
            indicatorBoxes.Add(options);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dualPulsingBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // A dual indicator takes the main-state getter first and the state 0 getter
                // second. State 0 bits live in byte 2 of ProcessStatus, so keep that order.
                dualPulsingBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    dualPulsingBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    dualPulsingBox.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000); //"Tuning" is padded by 1 space to avoid conflict with "Tuned"
                    dualPulsingBox.AddDualIndicator("Tuned", LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                indicatorBoxes.Add(dualPulsingBox);
            }

            // The Limits box is built only in AE mode. All of its bits come from
            // ControlLoopStatus, not from ProcessStatus.
            if (AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 0); }, false, 200);
                limits.AddIndicator("Current Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 2); }, false, 200);
                limits.AddIndicator("Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); }, false, 200);
                limits.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 6); }, false, 200);
                limits.AddIndicator("Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 2); }, false, 200);
                limits.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 4); }, false, 200);
                indicatorBoxes.Add(limits);
            }

            return indicatorBoxes;
        }

        // Reads one bit of the ProcessStatus snapshot: byte index valByte, bit valBit counted from
        // the least significant bit. For example, (3, 5) shifts byte 3 right by 5 and masks with
        // 1, so a byte value of 0x20 gives true. When no snapshot value is available yet, the
        // result is false, so every LED bound to this method shows off rather than throwing.
        // valByte is not range-checked, and an index past the array end throws.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out byte[] valBytes))
            {
                return ((valBytes[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        // Same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot. Returns false when that snapshot is not available. For example, (1, 4) tests
        // bit 4 of the second byte, which feeds "Avg Phantom Limit".
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out byte[] valBytes))
            {
                return ((valBytes[valByte] >> valBit) & 1) == 1;
            }
            return false;
        }

        // The Tuning LED is lit only when three conditions hold together: tuning is enabled (byte
        // 1 bit 4), RF is in power (byte 0 bit 5), and the unit is not in standby (byte 0 bit 0).
        // For example, byte 0 = 0x21 has both power and standby set, so the LED stays off. Unlike
        // GetProcessStatusBitValue, this method indexes the snapshot directly and has no
        // availability fallback.
        protected virtual bool GetTuningIndicatorOn()
        {
            // All three bits come from this one array reference. Reading the snapshot three times
            // could mix bits from two different updates.
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus]; //avoids snapshot updating between variable fetch
            bool generatorHasTuningEnabled = ((processStatus[1] >> 4) & 1) == 1; //B4 of 2nd byte: Tuning Enabled
            bool inStandby = (processStatus[0] & 1) == 1; //B0 of 1st byte: In Standby
            bool inPower = ((processStatus[0] >> 5) & 1) == 1; //B5 of 1st byte: In Power
            return ((generatorHasTuningEnabled & inPower) && (!inStandby));
        }

        // State 0 counterpart of GetTuningIndicatorOn. Only the enable bit moves, to byte 2 bit 7.
        // The power and standby bits are still taken from byte 0, shared by both states.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus]; //avoids snapshot updating between variable fetch
            bool state0HasTuningEnabled = ((processStatus[2] >> 7) & 1) == 1; //B7 of 3rd byte: Tuning Enabled State 0
            bool inStandby = (processStatus[0] & 1) == 1; //B0 of 1st byte: In Standby
            bool inPower = ((processStatus[0] >> 5) & 1) == 1; //B5 of 1st byte: In Power
            return ((state0HasTuningEnabled & inPower) && (!inStandby));
        }

        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Builds the configuration window. The tab order is fixed here, and optional tabs appear
        // only when their feature flag is set. The boolean passed with each tab is true for most
        // tabs and false for Arc Management, Pulsing, Frequency and PIN.
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm configForm = new ConfigurationForm();
            configForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configForm.AddTab("Network", GetNetworkTabControl(), true);
            configForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configForm.AddTab("RTC", GetRTCTabControl(), true);
            // Arc Management, CEX, Pulsing, Dual Pulsing, IMD and SyncTech tabs are each gated on
            // their own feature flag. When a flag is off, that tab and its editors are never
            // built.
            if (Features.ArcManagement)
            {
                configForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configForm.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                configForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            if (Features.DualPulsing)
            {
                configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            configForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configForm.AddTab("Recipe", GetRecipeTabControl(), true);
            configForm.AddTab("User Card", GetUserCardTabControl(), true);
            configForm.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            if (Features.IMD)
            {
                configForm.AddTab("IMD", GetIMDTabControl(), true);
            }
            configForm.AddTab("PIN", GetPINTabControl(), false);
            configForm.AddTab("Config File", GetConfigFileTabControl(), true);
            configForm.AddTab("General", GetGeneralTabControl(), true);
            if (Features.SyncTech)
            {
                configForm.AddTab("SyncTech", GetSyncTechTabControl(), true);
            }
            configForm.AddTab("Reflection Coefficient", GetReflectionCoefficientTabControl(), true);
            return configForm;
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        // The Frequency tab always has a Basic sub-tab. Advanced appears only when Tuning is
        // enabled. Fast Ignition and Model Based are nested under Tuning as well, so neither
        // appears without it even if its own flag is set.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl frequencyTab = new ConfigurationSubTabControl();
            frequencyTab.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                frequencyTab.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    frequencyTab.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    frequencyTab.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            return frequencyTab;
        }
    }
}
