/*
 * Builds the Windows Forms interface for this device: the main form with its basic view and
 * indicator boxes, and the configuration form with its tabs. Each capability control is
 * constructed with this device cast to the interface it needs, so the controls work through the
 * device object itself. Which panels, tabs and LEDs appear depends on Features flags and on
 * whether AppStatus.VFP_MODE is AE. Indicator LEDs receive delegates that read single bits from
 * the ProcessStatus or ControlLoopStatus snapshot through the two bit-value helpers, or combine
 * several bits in the tuning helpers. GetMainForm calls GetIndicatorBoxes and GetBasicViewControl,
 * and GetConfigurationForm calls GetFrequencyTabControl and the other per-tab getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.PIN;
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
using VFP.Forms.Technical.DCFaultLog;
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

namespace VFP.Devices
{
    /// <summary>
    /// Documented capabilities for Main board software revision 7434725 Rev A00.
    /// </summary>
    partial class Device_7434725_A00 : AEDevice,
        //////////////////////////////////////////////////
        // Main Form
        //////////////////////////////////////////////////
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFaultsWarnings,
        IFenneRo,
        IProcessStatus,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        //////////////////////////////////////////////////
        // Configuration::Frequency
        //////////////////////////////////////////////////
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,       
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        //////////////////////////////////////////////////
        // Configuration::Pulsing
        //////////////////////////////////////////////////
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPulseMeasurementDelays,
        IMeasuredPulsingParameters,
        IPulsingCapabilities,
        IPowerEdgeRampingDualPulsing,        
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        //////////////////////////////////////////////////
        // Configuration::Limits
        //////////////////////////////////////////////////
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        //////////////////////////////////////////////////
        // Configuration::Network
        //////////////////////////////////////////////////        
        INetwork,
        //////////////////////////////////////////////////
        // Configuration::Watchdog
        //////////////////////////////////////////////////        
        IWatchdog,
        //////////////////////////////////////////////////
        // Configuration::IMD
        //////////////////////////////////////////////////
        IIMDControl,
        //////////////////////////////////////////////////
        // Configuration::SetpointRamping
        //////////////////////////////////////////////////
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        //////////////////////////////////////////////////
        // Configuration::SerialPort
        //////////////////////////////////////////////////
        ISerialPort,
        //////////////////////////////////////////////////
        // Configuration::Recipe
        //////////////////////////////////////////////////
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        //////////////////////////////////////////////////
        // Configuration::ArcManagement
        //////////////////////////////////////////////////
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        //////////////////////////////////////////////////
        // Configuration::CEX
        //////////////////////////////////////////////////
        ICexControl,
        //////////////////////////////////////////////////
        // Configuration::UserCard
        //////////////////////////////////////////////////
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        //////////////////////////////////////////////////
        // Configuration::ReflectedPower
        //////////////////////////////////////////////////
        IReflectedPowerTimer,
        //////////////////////////////////////////////////
        // Configuration::RTC
        //////////////////////////////////////////////////
        IRealTimeClock,
        //////////////////////////////////////////////////
        // Configuration::DualPulsing
        //////////////////////////////////////////////////
        IDualPulsingParamConsolidated,
        //////////////////////////////////////////////////
        // Configuration::PIN
        //////////////////////////////////////////////////
        IPINReadOnly,
        IExtendedPINReadOnly,
        //////////////////////////////////////////////////
        // Configuration::General
        //////////////////////////////////////////////////
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        //////////////////////////////////////////////////
        // Configuration::SyncTech
        //////////////////////////////////////////////////
        ISyncTech,
        //////////////////////////////////////////////////
        // Configuration::ReflectionCoefficient
        //////////////////////////////////////////////////
        IReflectionCoefficient,
        //////////////////////////////////////////////////
        // Technical::PIN
        //////////////////////////////////////////////////
        IPINEdit,
        IExtendedPINEdit,
        //////////////////////////////////////////////////
        // Technical::PerformanceMonitor
        //////////////////////////////////////////////////
        IPerformanceMonitorStatistics,
        //////////////////////////////////////////////////
        // Technical::Fan
        //////////////////////////////////////////////////
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IFanAirFlow,
        //////////////////////////////////////////////////
        // Technical::LEDPanel
        //////////////////////////////////////////////////
        ILEDPanel,
        //////////////////////////////////////////////////
        // Technical::DCSection
        //////////////////////////////////////////////////
        IACLine3Phase,
        IDCRailVoltage,
        //////////////////////////////////////////////////
        // Technical::CEX
        //////////////////////////////////////////////////
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        //////////////////////////////////////////////////
        // Technical::ControlLoop
        //////////////////////////////////////////////////
        ILoopOperation,
        IDACSlider,
        //////////////////////////////////////////////////
        // Technical::SPIBusADCData
        //////////////////////////////////////////////////
        IMotherboardOnboardADC,
        IMainBoostADC,
        IUserCardADC,
        IBuckADC,
        IBuckADC25,
        //////////////////////////////////////////////////
        // Technical::Measurement
        //////////////////////////////////////////////////
        IMeasurementData,
        IMeasurementCorrectionFactors,
        //////////////////////////////////////////////////
        // Technical::MaskedFaults
        //////////////////////////////////////////////////
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        //////////////////////////////////////////////////
        // Technical::DMA
        //////////////////////////////////////////////////
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        //////////////////////////////////////////////////
        // Technical::Thermistor
        //////////////////////////////////////////////////
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        //////////////////////////////////////////////////
        // Technical::Pulsing
        //////////////////////////////////////////////////
        IMeasurementDelayTimeDualPulsing,
        //////////////////////////////////////////////////
        // Technical::DCFaultLog
        //////////////////////////////////////////////////
        IDCFaultLog,
        //////////////////////////////////////////////////
        // Technical::UserCard
        //////////////////////////////////////////////////
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        //////////////////////////////////////////////////
        // EEPROM
        //////////////////////////////////////////////////
        IEEPROMDigitalSignature,
        IEEPROM,
        //////////////////////////////////////////////////
        // ConfigFileEditor
        //////////////////////////////////////////////////
        IConfigFile,
        //////////////////////////////////////////////////
        // Logging
        //////////////////////////////////////////////////
        ILogging,
        //////////////////////////////////////////////////
        // Monitor
        //////////////////////////////////////////////////        
        IMonitor,
        //////////////////////////////////////////////////
        // Statistics
        //////////////////////////////////////////////////
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        //////////////////////////////////////////////////
        // FastDAQ
        //////////////////////////////////////////////////        
        IFastDAQ,
        //////////////////////////////////////////////////
        // ResetStatistics
        //////////////////////////////////////////////////
        IResetStatistics,
        //////////////////////////////////////////////////
        // SmithChart
        //////////////////////////////////////////////////        
        ISmithChart,
        //////////////////////////////////////////////////
        // DataLogging
        //////////////////////////////////////////////////
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        //////////////////////////////////////////////////
        // SweepLog
        //////////////////////////////////////////////////
        ISweepLogWithPSync,
        ISweepLog,
        //////////////////////////////////////////////////
        // TuningLog
        //////////////////////////////////////////////////
        ITuningLogDualPulsing,
        ITuningLog,
        //////////////////////////////////////////////////
        // Configuration::ConfigFile
        //////////////////////////////////////////////////        
        IDeviceConfig,
        //////////////////////////////////////////////////
        // AutoRun
        //////////////////////////////////////////////////
        IAutoRunDualPulsing,
        IAutoRun,
        //////////////////////////////////////////////////
        // EasyButton
        //////////////////////////////////////////////////        
        IEasyButtonConfigFile,
        IEasyButton
    {
        /// <summary>
        /// Gets the main form for this device.
        /// </summary>
        /// <returns></returns>
        public override MainVFPForm GetMainForm()
        {
            // The shell is built around this device; the steps below fill its power, left, center
            // and right panels and its basic view before it is returned.
            StandardLayoutMainVFPForm mainform = new StandardLayoutMainVFPForm(this);

            // The cast to IPowerOnOff cannot fail because the class declares that interface; the
            // same holds for every interface cast in this file.
            PowerOnOffUserControl poweronoffbutton = new PowerOnOffUserControl((IPowerOnOff)this);
            mainform.SetPowerPanelControl(poweronoffbutton);

            // GetMainForm adds the boxes in list order: RF Status, Operation Status and Enabled
            // Features, then Dual Pulsing and Limits only when GetIndicatorBoxes built them.
            foreach (System.Windows.Forms.UserControl indicators in this.GetIndicatorBoxes())
            {
                mainform.AddLeftPanelControl(indicators);
            }

            // Center controls are added in this sequence: frequency readout, power readout,
            // control mode, regulation mode, setpoint, then external readback. These readouts get
            // no State value, unlike the State 0 copies built further down.
            FrequencyReadoutSingleDualPulsingControl frequencyreadout = new FrequencyReadoutSingleDualPulsingControl((IFrequencyReadoutSingleDualPulsing)this);
            mainform.AddCenterPanelControl(frequencyreadout);

            PowerReadoutSingleDualPulsingControl powerreadout = new PowerReadoutSingleDualPulsingControl((IPowerReadoutSingleDualPulsing)this);
            mainform.AddCenterPanelControl(powerreadout);

            // Control mode and regulation mode are the only center controls passed HalfWidth; the
            // other AddCenterPanelControl calls use the overload without a width.
            ControlModeUserControl controlmodeusercontrol = new ControlModeUserControl((IControlMode)this);
            mainform.AddCenterPanelControl(controlmodeusercontrol, VFP.Forms.Common.WidthAdjust.HalfWidth);

            RegulationModeUserControl regulationmodeusercontrol = new RegulationModeUserControl((IRegulationMode)this);
            mainform.AddCenterPanelControl(regulationmodeusercontrol, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // The single-level ISetpoint control is used here even with dual pulsing; the
            // dual-level setpoint control is added only on the State 0 tab.
            SetpointUserControl setpointusercontrol = new SetpointUserControl((ISetpoint)this);
            mainform.AddCenterPanelControl(setpointusercontrol);

            ExternalReadbackBiasControl externalreadbackandbiasusercontrol = new ExternalReadbackBiasControl((IExternalReadbackBias)this);
            mainform.AddCenterPanelControl(externalreadbackandbiasusercontrol);

            // Information box
            DeviceInfoBaseControl device_info_box = new DeviceInfoBaseControl();

            // Info
            UnitInfoControl unit_info_control = new UnitInfoControl((IUnitInfo)this);
            // The Info, Status and Faults tabs, plus Statistics in AE mode, go into
            // device_info_box. That box then becomes the "Unit Info" tab of the right-panel tab
            // control.
            device_info_box.AddTab("Info", unit_info_control, false);

            // Stats
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // The tab labelled Statistics holds a FenneRoControl and is added only when
                // VFP_MODE is VFPMode.AE; otherwise the info box has three tabs.
                FenneRoControl ae_statistics_control = new FenneRoControl((IFenneRo)this);
                device_info_box.AddTab("Statistics", ae_statistics_control, false);
            }

            // Status
            ProcessStatusControl processstatus_control = new ProcessStatusControl((IProcessStatus)this);
            // Tabs are appended in call order, so Status follows Info, or follows Statistics when
            // that tab exists.
            device_info_box.AddTab("Status", processstatus_control, false);

            // Faults / Warnings
            FaultsWarningsControl faultswarnings_control = new FaultsWarningsControl((IFaultsWarnings)this);
            device_info_box.AddTab("Faults", faultswarnings_control, false);

            // Main Tab
            MainFormSubTabControl maintab = new MainFormSubTabControl();
            // TabAlignment.Right places the tab headers of maintab along its right edge.
            maintab.Alignment = System.Windows.Forms.TabAlignment.Right;
            // Unit Info is the first tab of maintab on every call; State 0 is appended after it
            // only when Features.DualPulsing is set.
            maintab.AddTab("Unit Info", device_info_box, false);

            // Additional Tabs
            if (Features.DualPulsing)
            {
                // With dual pulsing, a second set of readout, regulation and setpoint controls
                // bound to state 0 is laid out in a right-to-left flow and shown as its own tab,
                // separate from the center-panel controls.
                MainFormFlowLayout state0mainflowlayout = new MainFormFlowLayout();
                state0mainflowlayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl frequencyreadoutstate0 = new FrequencyReadoutSingleDualPulsingControl((IFrequencyReadoutSingleDualPulsing)this);
                // Setting State = 0 binds this copy to pulsing state 0; the center-panel frequency
                // readout is a separate instance whose State is not set here.
                frequencyreadoutstate0.State = 0;
                state0mainflowlayout.AddControl(frequencyreadoutstate0, VFP.Forms.Common.WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl powerreadoutstate0 = new PowerReadoutSingleDualPulsingControl((IPowerReadoutSingleDualPulsing)this);
                powerreadoutstate0.State = 0;
                state0mainflowlayout.AddControl(powerreadoutstate0, VFP.Forms.Common.WidthAdjust.FullWidth);

                // The State 0 tab uses the multi-level and dual-level interfaces
                // (IRegulationModeMultiLevelPulsing, ISetpointDualLevelPulsing) rather than the
                // single-level ones used in the center panel.
                RegulationModeDualPulsingControl regulationmodedualpulsingstate0 = new RegulationModeDualPulsingControl((IRegulationModeMultiLevelPulsing)this);
                regulationmodedualpulsingstate0.State = 0;
                state0mainflowlayout.AddControl(regulationmodedualpulsingstate0, VFP.Forms.Common.WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingControl setpointdualpulsingstate0 = new SetpointDualLevelPulsingControl((ISetpointDualLevelPulsing)this);
                setpointdualpulsingstate0.State = 0;
                state0mainflowlayout.AddControl(setpointdualpulsingstate0, VFP.Forms.Common.WidthAdjust.FullWidth);

                // Added after Unit Info, State 0 becomes the second tab of maintab.
                maintab.AddTab("State 0", state0mainflowlayout, false);
            }

            // maintab goes to the right panel only after all its tabs, including the optional
            // State 0 tab, have been added.
            mainform.AddRightPanelControl(maintab);

            // GetBasicViewControl is virtual, so an override in a subclass decides which basic
            // view is attached here.
            mainform.AddBasicViewControl(this.GetBasicViewControl());

            return mainform;
        }

        /// <summary>
        /// Get the BasicViewStandardControl or BasicViewDualPulsingControl for this device.
        /// </summary>
        /// <returns>BasicView User Control</returns>
        public virtual System.Windows.Forms.Control GetBasicViewControl()
        {
            // Both branches register the same five labels with the same status bits. They differ
            // in control type and in Out Of Setpoint, which in the dual-pulsing view is a dual
            // indicator fed by two bits.
            if (Features.DualPulsing)
            {
                // The dual branch casts to IBasicViewDualPulsing. The class implements both
                // basic-view interfaces, so either cast succeeds whatever the flag says.
                BasicViewDualPulsingControl basicviewusercontrol_dualpulsing = new BasicViewDualPulsingControl((IBasicViewDualPulsing)this);
                // Each LED gets a lambda, not a bool, so GetProcessStatusBitValue runs when the
                // control invokes it and reads the snapshot current at that moment. Example: with
                // ProcessStatus byte 0 equal to 0x20, (0x20 >> 5) & 1 is 1, so RF Status is on.
                basicviewusercontrol_dualpulsing.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicviewusercontrol_dualpulsing.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                // Faults and Warnings read byte 3 bits 5 and 6. Unlike RF Status and Interlock
                // Status, they pass true as the fourth argument.
                basicviewusercontrol_dualpulsing.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicviewusercontrol_dualpulsing.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // Out Of Setpoint takes two delegates: byte 0 bit 7, as in the standard view, and
                // byte 2 bit 6. It also passes 1000 where the single indicators pass 200.
                basicviewusercontrol_dualpulsing.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicviewusercontrol_dualpulsing;
            }
            else
            {
                BasicViewStandardControl basicviewusercontrol_standard = new BasicViewStandardControl((IBasicViewStandard)this);
                basicviewusercontrol_standard.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicviewusercontrol_standard.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicviewusercontrol_standard.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicviewusercontrol_standard.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // In the standard view, Out Of Setpoint reads only byte 0 bit 7.
                basicviewusercontrol_standard.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                return basicviewusercontrol_standard;
            }
        }

        /// <summary>
        /// Gets an instance of the AEBusLogForm.
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetAEBusLogForm()
        {
            // A new AEBusLogForm bound to this device is built on every call and returned as
            // ElvoZo.
            return new AEBusLogForm(this);
        }

        /// <summary>
        /// Gets an instance of the AEBusCmdForm.
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetAEBusCmdForm()
        {
            // Like the bus log getter, this creates a fresh AEBusCmdForm for this device on every
            // call.
            return new AEBusCmdForm(this);
        }

        /// <summary>
        /// Gets the list of IndicatorBoxBaseControls for this device.
        /// </summary>
        /// <returns>List of IndicatorBoxBaseControls</returns>
        protected override List<System.Windows.Forms.UserControl> GetIndicatorBoxes()
        {
            // Boxes are appended one by one, and GetMainForm adds them to the left panel in this
            // list order.
            List<System.Windows.Forms.UserControl> indicatorboxes = new List<System.Windows.Forms.UserControl>();

            // The RF Status box has no feature checks, so its two LEDs are built for every feature
            // set.
            IndicatorBoxBaseControl statusindicatorbox = new IndicatorBoxBaseControl("RF Status");
            statusindicatorbox.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 5); }, false, 200);
            statusindicatorbox.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 7); }, false, 200);
            indicatorboxes.Add(statusindicatorbox);

            IndicatorBoxBaseControl operationindicatorbox = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings are unconditional. Every later LED in this box is gated by
            // Features flags, except Protection Limit, which is always added last.
            operationindicatorbox.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 5); }, true, 200);
            operationindicatorbox.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(3, 6); }, true, 200);
            if (Features.CEX)
            {
                // CEX Locked reads byte 3 bit 7, next to CEX Enabled at byte 3 bit 4 in the
                // Enabled Features box; both require Features.CEX.
                operationindicatorbox.AddIndicator("CEX Locked", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(3, 7); }, false, 200);
            }
            // Without dual pulsing, Out Of Setpoint, Frequency Ramping and the tuning LEDs are
            // single LEDs here. With dual pulsing the same labels are built in the Dual Pulsing
            // box as dual indicators instead.
            if (!Features.DualPulsing)
            {
                operationindicatorbox.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, false, 200);
                operationindicatorbox.AddIndicator("Frequency Ramping", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, false, 200);
                if (Features.Tuning)
                {
                    // Tuning passes the method group GetTuningIndicatorOn, which combines three
                    // ProcessStatus bits instead of reading one.
                    operationindicatorbox.AddIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    // Tuned reads byte 0 bit 0, the bit GetTuningIndicatorOn treats as in
                    // tolerance. For a given ProcessStatus value, Tuned and Tuning are therefore
                    // never both on.
                    operationindicatorbox.AddIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            if (Features.Pulsing)
            {
                // Pulse Ramping (byte 0 bit 4) depends only on Features.Pulsing, regardless of
                // DualPulsing.
                operationindicatorbox.AddIndicator("Pulse Ramping", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 4); }, false, 200);
            }
            // Protection Limit (byte 2 bit 5) is added to every Operation Status box.
            operationindicatorbox.AddIndicator("Protection Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetProcessStatusBitValue(2, 5); }, false, 200);
            indicatorboxes.Add(operationindicatorbox);

            IndicatorBoxBaseControl enabledfeaturesindicatorbox = new IndicatorBoxBaseControl("Enabled Features");
            // This box collects enable bits, each gated by its Features flag: Pulsing at byte 1
            // bit 5, CEX at byte 3 bit 4, Tuning at byte 1 bit 4 and Arc at byte 1 bit 6.
            if (Features.Pulsing)
            {
                enabledfeaturesindicatorbox.AddIndicator("Pulsing Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                enabledfeaturesindicatorbox.AddIndicator("CEX Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            // Tuning Enabled appears here only without dual pulsing. With dual pulsing it is the
            // dual indicator in the Dual Pulsing box, pairing byte 1 bit 4 with byte 2 bit 7.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabledfeaturesindicatorbox.AddIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, false, 200);
            }
            if (Features.ArcManagement)
            {
                enabledfeaturesindicatorbox.AddIndicator("Arc Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 6); }, false, 200);
            }
            // GetHALOEnabledIndicatorOn returns Features.HALO and reads no status bits, so this
            // LED only mirrors the feature flag.
            enabledfeaturesindicatorbox.AddIndicator("HALO", VFP.Forms.Common.LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            // Recipe Enabled reads byte 0 bit 3 and has no feature check.
            enabledfeaturesindicatorbox.AddIndicator("Recipe Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 3); }, false, 200);
            indicatorboxes.Add(enabledfeaturesindicatorbox);

            if (Features.DualPulsing)
            {
                // Each dual indicator takes two delegates. In every pair here, the first reads the
                // same bit or helper the non-dual layout uses for that label, and the second reads
                // a separate bit, mostly in byte 2.
                IndicatorBoxDualPulsingControl dualpulsingindicatorbox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                dualpulsingindicatorbox.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 7); }, () => { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    dualpulsingindicatorbox.AddDualIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 4); }, () => { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // Tuning pairs GetTuningIndicatorOn with GetTuningState0IndicatorOn. The state
                    // 0 helper uses byte 2 bit 7 and byte 2 bit 0, the second bits of the Tuning
                    // Enabled and Tuned pairs around it.
                    dualpulsingindicatorbox.AddDualIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dualpulsingindicatorbox.AddDualIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(0, 0); }, () => { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                // Frequency Ramping is added whether or not Features.Tuning is set; its second bit
                // is byte 1 bit 2, not a byte 2 bit.
                dualpulsingindicatorbox.AddDualIndicator("Frequency Ramping", VFP.Forms.Common.LEDColor.Green, () => { return GetProcessStatusBitValue(1, 1); }, () => { return GetProcessStatusBitValue(1, 2); }, false, 1000);
                indicatorboxes.Add(dualpulsingindicatorbox);
            }

            // The control-loop limit LEDs appear only in ALTEVEL mode. They read the
            // ControlLoopStatus snapshot, not ProcessStatus.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // Limits LEDs read ControlLoopStatus through GetControlLoopStatusBitValue.
                // Example: byte 0 equal to 0x14 sets bits 2 and 4, lighting Current Limit and
                // Reflected Limit while Dissipation Limit and Avg Reflected Limit stay off.
                IndicatorBoxBaseControl limitsindicatorbox = new IndicatorBoxBaseControl("Limits");
                limitsindicatorbox.AddIndicator("Dissipation Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 0); }, false, 200);
                limitsindicatorbox.AddIndicator("Current Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 2); }, false, 200);
                limitsindicatorbox.AddIndicator("Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 4); }, false, 200);
                limitsindicatorbox.AddIndicator("Avg Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(0, 6); }, false, 200);
                limitsindicatorbox.AddIndicator("Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 2); }, false, 200);
                limitsindicatorbox.AddIndicator("Avg Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => { return GetControlLoopStatusBitValue(1, 4); }, false, 200);
                indicatorboxes.Add(limitsindicatorbox);
            }

            // Three boxes are returned on every call; Dual Pulsing and Limits are added when their
            // conditions hold, for at most five.
            return indicatorboxes;
        }

        /// <summary>
        /// Read the bit from the latest value ofProcessStatus.
        /// </summary>
        /// <param name="valByte">Byte index [0-9].</param>
        /// <param name="valBit">Bit shift amount (0-7). 
        /// Used to right shift the byte to LSB, mask with 00000001, and check against 0x1.</param>
        /// <returns>The value of the bit.</returns>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            // The && short-circuits: when GetSnapshotValue returns false, val is not indexed and
            // the result is false. Example: byte 3 = 0x40 gives Warnings (bit 6) on, since (0x40
            // >> 6) & 1 = 1, and Faults (bit 5) off, since (0x40 >> 5) & 1 = 2 & 1 = 0.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out val) && (((val[valByte] >> valBit) & 0x01) == 0x01);
        }

        /// <summary>
        /// Read the bit from the latest value of ControlLoopStatus.
        /// </summary>
        /// <param name="valByte">Byte index [0-9].</param>
        /// <param name="valBit">Bit shift amount (0-7). 
        /// Used to right shift the byte to LSB, mask with 00000001, and check against 0x1.</param>
        /// <returns>The value of the bit.</returns>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            // This uses the same bit extraction as GetProcessStatusBitValue, but on the
            // ControlLoopStatus snapshot. In this file only the Limits box calls it.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out val) && (((val[valByte] >> valBit) & 0x01) == 0x01);
        }

        /// <summary>
        /// Get the value of the Tuning indicator to be used with IndicatorBoxBaseControl's AddIndicator or IndicatorBoxDualPulsingControl's AddDualIndicator method
        /// </summary>
        /// <returns>Tuning indicator ON or OFF</returns>
        protected virtual bool GetTuningIndicatorOn()
        {
            // Check Tuning Enabled bit set. If not, return FALSE
            // Check Tuning bit set. If cleared, return FALSE.
            // Check In Tolerance bit set. If set, return FALSE.
            byte[] pBits = Snapshot[SnapshotVars.ProcessStatus];
            // The enable bit is byte 1 bit 4, the same bit the Tuning Enabled LED shows.
            bool bTuningEnable = ((pBits[1] >> 4) & 0x01) == 1;
            // The in-tolerance bit is byte 0 bit 0, the bit the Tuned LED shows; bit 0 needs no
            // shift.
            bool bInTolerance = ((pBits[0]) & 0x01) == 1;
            bool bTuning = ((pBits[0] >> 5) & 0x01) == 1;
            // Example: byte 0 = 0x20 and byte 1 = 0x10 make enable and tuning true and in
            // tolerance false, so the LED is on. Byte 0 = 0x21 also sets bit 0 and turns it off.
            return bTuningEnable && bTuning && (!bInTolerance);
        }

        /// <summary>
        /// Get the value of the Tuning State 0 indicator to be used with IndicatorBoxDualPulsingControl's AddDualIndicator method
        /// </summary>
        /// <returns>Tuning State 0 indicator ON or OFF</returns>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // Assume DualPulsing, since GetTuningState0IndicatorOn method should only get called when AddDualIndicator is called to create a Dual Indicator.
            // Dual Indicators are unique to Dual Pulsing functions, so we don't need to check to see if this is Standard or Dual Pulsing.

            // Check State0EnableTuning bit set. If not, return FALSE
            // Check Tuning bit set. If cleared, return FALSE.
            // Check State0InTolerance bit set. If set, return FALSE.
            byte[] pBits = Snapshot[SnapshotVars.ProcessStatus];
            // The state 0 enable bit is byte 2 bit 7, the second bit of the dual Tuning Enabled
            // LED.
            bool bState0Tuning = ((pBits[2] >> 7) & 0x01) == 1;
            // The state 0 in-tolerance bit is byte 2 bit 0, matching the second delegate of the
            // dual Tuned LED.
            bool bInTolerance = ((pBits[2]) & 0x01) == 1;
            // The tuning bit (byte 0 bit 5) is the same one GetTuningIndicatorOn reads; only the
            // enable and tolerance bits differ per state.
            bool bTuning = ((pBits[0] >> 5) & 0x01) == 1;
            // Example: byte 2 = 0x80 with byte 0 = 0x20 lights the state 0 Tuning LED; byte 2 =
            // 0x81 sets the tolerance bit and turns it off.
            return bState0Tuning && bTuning && (!bInTolerance);
        }

        /// <summary>
        /// Get the value of the HALO indicator to be used with IndicatorBoxBaseControl or IndicatorBoxDualPulsingControl's AddIndicator method
        /// </summary>
        /// <returns>HALO indicator ON or OFF</returns>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // Simply return the state of Features.HALO because it's not clear whether a generator really knows if the HALO feature has been set to ON or OFF.
            return Features.HALO;
        }

        /// <summary>
        /// Gets the ConfigurationForm for this device.
        /// </summary>
        /// <returns></returns>
        protected override ConfigurationForm GetConfigurationForm()
        {
            // Tabs are added in this sequence. Serial Port through RTC come first for every
            // feature set, and the feature-gated tabs sit between the unconditional ones.
            ConfigurationForm configurationform = new ConfigurationForm();
            configurationform.AddTab("Serial Port", this.GetSerialPortTabControl(), true);
            configurationform.AddTab("Network", this.GetNetworkTabControl(), true);
            configurationform.AddTab("Watchdog", this.GetWatchDogTabControl(), true);
            configurationform.AddTab("Power Limits", this.GetPowerLimitsTabControl(), true);
            configurationform.AddTab("Setpoint Ramping", this.GetSetpointRampingTabControl(), true);
            configurationform.AddTab("RTC", this.GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                // Arc Management passes false as the third argument, as do Pulsing, Frequency and
                // PIN; every other tab passes true.
                configurationform.AddTab("Arc Management", this.GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configurationform.AddTab("CEX", this.GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                // Pulsing and Dual Pulsing are checked separately, so a unit with both flags set
                // gets both tabs.
                configurationform.AddTab("Pulsing", this.GetPulsingTabControl(), false);
            }
            if (Features.DualPulsing)
            {
                configurationform.AddTab("Dual Pulsing", this.GetDualPulsingTabControl(), true);
            }
            // Frequency is unconditional; its sub-tabs are gated inside GetFrequencyTabControl.
            configurationform.AddTab("Frequency", this.GetFrequencyTabControl(), false);
            configurationform.AddTab("Recipe", this.GetRecipeTabControl(), true);
            configurationform.AddTab("User Card", this.GetUserCardTabControl(), true);
            configurationform.AddTab("Reflected Power", this.GetReflectedPowerTimerTabControl(), true);
            if (Features.IMD)
            {
                configurationform.AddTab("IMD", this.GetIMDTabControl(), true);
            }
            configurationform.AddTab("PIN", this.GetPINTabControl(), false);
            configurationform.AddTab("Config File", this.GetConfigFileTabControl(), true);
            configurationform.AddTab("General", this.GetGeneralTabControl(), true);
            if (Features.SyncTech)
            {
                configurationform.AddTab("SyncTech", this.GetSyncTechTabControl(), true);
            }
            // Reflection Coefficient is the last tab added and has no feature check.
            configurationform.AddTab("Reflection Coefficient", this.GetReflectionCoefficientTabControl(), true);
            return configurationform;
        }

        /// <summary>
        /// Gets the WatchdogControl usercontrol and adds it to the Configuration form.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetWatchDogTabControl()
        {
            // Each call creates a new WatchdogControl with this device as IWatchdog, for the
            // Watchdog tab.
            return new WatchdogControl((IWatchdog)this);
        }

        /// <summary>
        /// Gets the PowerLimitsCorrectionCoeffControl usercontrol and adds it to the Configuration form.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetPowerLimitsTabControl()
        {
            // Power Limits uses the correction-coefficient variant through
            // IPowerLimitsCorrectionCoeff, although the class also implements IPowerLimits.
            return new PowerLimitsCorrectionCoeffControl((IPowerLimitsCorrectionCoeff)this);
        }

        /// <summary>
        /// Gets the NetworkControl usercontrol and adds it to the Configuration form.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetNetworkTabControl()
        {
            // Returns a fresh NetworkControl bound through INetwork for the Network tab.
            return new NetworkControl((INetwork)this);
        }

        /// <summary>
        /// Gets the FrequencyTabControl usercontrol and adds it to the Configuration form.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            // Basic is always the first sub-tab; every other sub-tab depends on Features.Tuning.
            ConfigurationSubTabControl frequencytabcontrol = new ConfigurationSubTabControl();
            frequencytabcontrol.AddTab("Basic", this.GetFrequencyBasicSubTabControl());
            if (Features.Tuning)
            {
                // Advanced, Fast Ignition and Model Based are nested under Features.Tuning. With
                // Tuning off, FastIgnition and TuningAlgorithm8 add nothing and only Basic is
                // present.
                frequencytabcontrol.AddTab("Advanced", this.GetFrequencyAdvancedSubTabControl());
                if (Features.FastIgnition)
                {
                    // Fast Ignition and Model Based pass true as a third AddTab argument; Basic
                    // and Advanced use the two-argument overload.
                    frequencytabcontrol.AddTab("Fast Ignition", this.GetFrequencyFastIgnitionSubTabControl(), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    frequencytabcontrol.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
                }
            }
            // The result holds one to four sub-tabs: only Basic without Tuning, and all four with
            // Tuning, FastIgnition and TuningAlgorithm8 set.
            return frequencytabcontrol;
        }
    }
}
