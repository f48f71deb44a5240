/*
 * Builds the generator's operator window and its tool lists. GetMainForm assembles a
 * StandardLayoutMainVFPForm from a power panel, the indicator boxes from GetIndicatorBoxes, centre
 * readouts, a right-hand tab control and the control from GetBasicViewControl. Each indicator gets
 * a delegate rather than a value, so a status bit is read from the device Snapshot whenever the
 * control invokes it, not once at build time. The Features flags, AppStatus.VFP_MODE and one PIN
 * character decide which controls, tabs and tools are added. The tool methods return new ElvoZo
 * forms and command tuples, with the configuration form calling one factory method per tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP
{
    namespace Devices
    {
        /// <summary>
        /// Standard RF Generator Device class.
        /// </summary>
        // This device class provides Standard RF Generator RFGeneratorVFP functionality.
        // Authors should not need to modify any code inside this device class, and instead use the partial class
        // files to implement the required device specific functionality.
        // Implement values which are constant for a given device type here (in constructor).
        // Implement variations of the device's behavior as:
        // 1. Virtual methods which can be overridden in derived classes, or in partial classes
        // 2. Optional capabilities selected by implementing interfaces OR provided as feature flags in appropriate partial class
        partial class Device_7434718_A00 : AEDevice,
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
            IArcConfiguration,
            IArcStatus,
            ICexControl,
            IIMDControl,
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
            IFastIgnitionTuningStepBounds,
            IFastIgnitionTuning,
            IFastIgnition,
            IModelBasedMultiLevelPulsing,
            IModelBasedMultiLevelPulsingAE,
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
            IRegisterEditor,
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
            /// <summary>
            /// Returns the UI that should be displayed to the user (in a MainVFPForm instance).
            /// </summary>
            /// <returns>Control to be shown to user.</returns>
            public override MainVFPForm GetMainForm()
            {
                // Create the StandardLayoutMainVFPForm and assign it's power panel control
                StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);
                // The power panel gets this device as its data source and goes into the dedicated
                // power slot, not any of the left, centre or right panels.
                PowerOnOffUserControl powerPanel = new PowerOnOffUserControl(this);
                mainForm.SetPowerPanelControl(powerPanel);

                // Add left-side indicator boxes
                foreach (UserControl indicatorBox in GetIndicatorBoxes())
                {
                    // Boxes are added in the order GetIndicatorBoxes returns them, so reordering
                    // that list reorders the left panel; derived classes can override it to change
                    // the set.
                    mainForm.AddLeftPanelControl(indicatorBox);
                }
                
                // Add Standard center-panel status controls
                FrequencyReadoutSingleDualPulsingControl freqReadout = new FrequencyReadoutSingleDualPulsingControl(this);
                // Frequency and power readouts take full width; control mode and regulation mode
                // below are both HalfWidth and added one after the other.
                mainForm.AddCenterPanelControl(freqReadout, WidthAdjust.FullWidth);
                PowerReadoutSingleDualPulsingControl powerReadout = new PowerReadoutSingleDualPulsingControl(this);
                mainForm.AddCenterPanelControl(powerReadout, WidthAdjust.FullWidth);
                ControlModeUserControl controlMode = new ControlModeUserControl(this);
                // Only the centre-panel regulation control uses RegulationModeUserControl; the
                // State 0 tab uses the dual-pulsing variant instead.
                mainForm.AddCenterPanelControl(controlMode, WidthAdjust.HalfWidth);
                RegulationModeUserControl regulationMode = new RegulationModeUserControl(this);
                mainForm.AddCenterPanelControl(regulationMode, WidthAdjust.HalfWidth);
                SetpointUserControl setpoint = new SetpointUserControl(this);
                mainForm.AddCenterPanelControl(setpoint, WidthAdjust.FullWidth);
                ExternalReadbackBiasControl readbackBias = new ExternalReadbackBiasControl(this);
                mainForm.AddCenterPanelControl(readbackBias, WidthAdjust.FullWidth);
                
                // Add Standard tab control with information etc.
                DeviceInfoBaseControl infoControl = new DeviceInfoBaseControl();
                UnitInfoControl unitInfo = new UnitInfoControl(this);
                infoControl.AddTab("Info", unitInfo);
                // The FenneRo "Statistics" tab is added only in AE mode, so the tab order is Info,
                // Statistics, Status, Faults in AE mode and Info, Status, Faults otherwise.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    FenneRoControl fenneRo = new FenneRoControl(this);
                    infoControl.AddTab("Statistics", fenneRo);
                }
                ProcessStatusControl status = new ProcessStatusControl(this);
                infoControl.AddTab("Status", status);
                FaultsWarningsControl faults = new FaultsWarningsControl(this);
                infoControl.AddTab("Faults", faults);
                // The inner DeviceInfoBaseControl becomes one tab ("Unit Info") of this outer tab
                // control, which may also receive a "State 0" tab below.
                MainFormSubTabControl infoTabControl = new MainFormSubTabControl();
                // Tabs are placed along the right edge of the outer control.
                infoTabControl.Alignment = TabAlignment.Right;
                infoTabControl.AddTab("Unit Info", infoControl);

                // Add dual-pulsing state-specific tabs
                if (Features.DualPulsing)
                {
                    // **************
                    // * Add State0 *
                    // **************
                    MainFormFlowLayout dpLayoutState0 = new MainFormFlowLayout();
                    // The State 0 layout flows right to left, unlike the centre panel, so its
                    // controls appear in the reverse of the order they are added.
                    dpLayoutState0.FlowDirection = FlowDirection.RightToLeft;
                    FrequencyReadoutSingleDualPulsingControl state0FreqReadout = new FrequencyReadoutSingleDualPulsingControl(this);
                    // The centre-panel readouts leave State unset; setting State0 here makes this
                    // second instance show the State 0 values of the same device.
                    state0FreqReadout.State = PulseState.State0;
                    dpLayoutState0.AddControl(state0FreqReadout, WidthAdjust.FullWidth);
                    PowerReadoutSingleDualPulsingControl state0PowerReadout = new PowerReadoutSingleDualPulsingControl(this);
                    state0PowerReadout.State = PulseState.State0;
                    dpLayoutState0.AddControl(state0PowerReadout, WidthAdjust.FullWidth);
                    // State 0 shows readouts, regulation mode and setpoint only; control mode and
                    // external readback bias stay in the centre panel.
                    RegulationModeDualPulsingControl state0RegulationMode = new RegulationModeDualPulsingControl(this);
                    state0RegulationMode.State = PulseState.State0;
                    dpLayoutState0.AddControl(state0RegulationMode, WidthAdjust.HalfWidth);
                    SetpointDualLevelPulsingControl state0Setpoint = new SetpointDualLevelPulsingControl(this);
                    state0Setpoint.State = PulseState.State0;
                    dpLayoutState0.AddControl(state0Setpoint, WidthAdjust.FullWidth);
                    // "State 0" is added after "Unit Info" on the same outer tab control, and only
                    // when Features.DualPulsing is set.
                    infoTabControl.AddTab("State 0", dpLayoutState0);
                }

                // Add right-panel information tab control
                mainForm.AddRightPanelControl(infoTabControl, WidthAdjust.FullWidth);
                
                // Incorporate default parameters for BasicView (controls added by device-specific code)
                mainForm.AddBasicViewControl(GetBasicViewControl());

                // Return the Standard main form
                return mainForm;
            }

            /// <summary>
            /// Returns the Control for display in the Basic View.
            /// </summary>
            /// <returns>The device's basic view control.</returns>
            public virtual Control GetBasicViewControl()
            {
                // Both branches register the same RF Status, Interlock, Faults and Warnings bits
                // as the left indicator boxes. They differ only in the out-of-setpoint indicator,
                // which becomes a dual indicator when dual pulsing is on.
                if (Features.DualPulsing)
                {
                    BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);
                    // Arguments are (byte, bit) within the ProcessStatus snapshot: byte 0 bit 5
                    // here, the same bit GetTuningIndicatorOn reads as RF state.
                    basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                    basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                    // The trailing true is passed only for the orange Faults and Warnings
                    // indicators, here and in the indicator boxes.
                    basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                    basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                    // The first delegate reads byte 0 bit 7, the same bit as the single-state
                    // indicator. The second reads byte 2 bit 6, the byte the state 0 tuning logic
                    // also reads.
                    basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));
                    return basicView;
                }
                else
                {
                    // The non-dual-pulsing view uses BasicViewStandardControl with a plain single
                    // indicator for out-of-setpoint.
                    BasicViewStandardControl basicView = new BasicViewStandardControl(this);
                    basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                    basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                    basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                    basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                    basicView.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7));
                    return basicView;
                }
            }

            /// <summary>
            /// Builds a list of the indicator boxes to be displayed on the left side of the main form.
            /// </summary>
            /// <returns>List of IndicatorBoxControl User Controls to display.</returns>
            protected override List<UserControl> GetIndicatorBoxes()
            {
                // Up to five boxes are built: RF Status, Operation Status and Enabled Features
                // always, Dual Pulsing only with that feature, Limits only in AE mode.
                List<UserControl> indicatorBoxes = new List<UserControl>();

                // Add RF Status and Interlock 
                IndicatorBoxBaseControl rfStatusLEDBox = new IndicatorBoxBaseControl("RF Status");
                // GetProcessStatusBitValue(0, 5) shifts byte 0 right by 5 and keeps the lowest
                // bit. A byte of 0x20 lights the LED and 0xDF leaves it off.
                rfStatusLEDBox.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                rfStatusLEDBox.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                indicatorBoxes.Add(rfStatusLEDBox);

                // Add Operation Status 
                IndicatorBoxBaseControl operationStatusLEDBox = new IndicatorBoxBaseControl("Operation Status");
                operationStatusLEDBox.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                operationStatusLEDBox.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                // CEX Locked reads byte 3 bit 7 and is shown only when the CEX feature is present;
                // CEX Enabled in the features box reads byte 3 bit 4.
                if (Features.CEX)
                {
                    operationStatusLEDBox.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7));
                }
                // Without dual pulsing, out-of-setpoint and tuning indicators go here as single
                // LEDs. With dual pulsing they move to the Dual Pulsing box, paired with their
                // state 0 bits.
                if (!Features.DualPulsing)
                {
                    operationStatusLEDBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7));
                    if (Features.Tuning)
                    {
                        // GetTuningIndicatorOn is passed as a method group because it combines
                        // three bits instead of testing one. The label keeps its trailing space,
                        // matching the dual-pulsing label below.
                        operationStatusLEDBox.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                        operationStatusLEDBox.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0));
                    }
                }
                // Protection Limit is always added, after any conditional indicators, so it is the
                // last LED in this box.
                operationStatusLEDBox.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5));
                indicatorBoxes.Add(operationStatusLEDBox);

                // Add Features box
                IndicatorBoxBaseControl featuresLEDBox = new IndicatorBoxBaseControl("Enabled Features");
                if (Features.Pulsing)
                {
                    featuresLEDBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5));
                }
                if (Features.CEX)
                {
                    featuresLEDBox.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4));
                }
                // Tuning Enabled (byte 1 bit 4) appears here only without dual pulsing. With dual
                // pulsing the same bit is paired with byte 2 bit 7 in the Dual Pulsing box.
                if (!Features.DualPulsing && Features.Tuning)
                {
                    featuresLEDBox.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4));
                }
                if (Features.ArcManagement)
                {
                    featuresLEDBox.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6));
                }
                // HALO reflects the compile-time feature flag via GetHALOEnabledIndicatorOn rather
                // than a device status bit, so it never changes while running unless that method
                // is overridden.
                featuresLEDBox.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);
                // Recipe Enabled is added unconditionally and reads byte 0 bit 3.
                featuresLEDBox.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3));
                indicatorBoxes.Add(featuresLEDBox);

                // Add Dual Pulsing indicator box
                if (Features.DualPulsing)
                {
                    IndicatorBoxDualPulsingControl dualPulsingIndicators = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                    // Each dual indicator pairs a delegate for the main state with one for state
                    // 0; all four pairs read ProcessStatus only.
                    dualPulsingIndicators.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));
                    if (Features.Tuning)
                    {
                        dualPulsingIndicators.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7));
                        // Both tuning delegates require RF on (byte 0 bit 5); the second takes its
                        // slave and tuned bits from byte 2 instead of bytes 1 and 0.
                        dualPulsingIndicators.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                        dualPulsingIndicators.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0));
                    }
                    indicatorBoxes.Add(dualPulsingIndicators);
                }

                // Add Limits indicator box
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // The Limits box reads ControlLoopStatus instead of ProcessStatus and is built
                    // only in AE mode.
                    IndicatorBoxBaseControl limitsIndicators = new IndicatorBoxBaseControl("Limits");
                    limitsIndicators.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 1));
                    limitsIndicators.AddIndicator("PA Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 3));
                    limitsIndicators.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 5));
                    // Counting eight bits per byte, byte 1 bit 3 is overall bit 11 of the
                    // ControlLoopStatus value.
                    limitsIndicators.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 3));
                    limitsIndicators.AddIndicator("Exciter Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 7));
                    indicatorBoxes.Add(limitsIndicators);
                }

                // The list holds three, four or five boxes depending on the dual-pulsing flag and
                // VFP mode.
                return indicatorBoxes;
            }

            // Returns false when the snapshot has no ProcessStatus value, so indicators show off
            // rather than throwing before data arrives. valByte must index within the returned
            // array and valBit should be 0 to 7.
            protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
            {
                byte[] valByteValue;
                // GetSnapshotValue fills valByteValue through the out parameter; its boolean
                // result alone decides whether the array is used.
                if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out valByteValue))
                {
                    return false;
                }
                // Shift binds tighter than &, so this is (byte >> bit) & 1. With byte 0x48, bit 6
                // gives 1 (true) and bit 5 gives 0 (false).
                return (valByteValue[valByte] >> valBit & 1) == 1;
            }

            // Same bit test as GetProcessStatusBitValue but over the ControlLoopStatus snapshot; a
            // missing value yields false.
            protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
            {
                byte[] valByteValue;
                if (!GetSnapshotValue(SnapshotVars.ControlLoopStatus, out valByteValue))
                {
                    return false;
                }
                return (valByteValue[valByte] >> valBit & 1) == 1;
            }

            // Reads the Snapshot indexer directly instead of going through GetSnapshotValue, so it
            // does not take the false-when-absent path the bit helpers use. Example: byte 0 = 0x20
            // and byte 1 = 0x10 gives true. Byte 0 = 0x21 gives false because the tuned bit is
            // set.
            protected virtual bool GetTuningIndicatorOn()
            {
                byte[] processStatusValue = Snapshot[SnapshotVars.ProcessStatus];
                // The result is on only while this bit and the RF bit are set and the tuned bit is
                // clear.
                bool slave = (processStatusValue[1] >> 4 & 1) == 1; // Bit 12
                bool tuned = (processStatusValue[0] & 1) == 1; // Bit 0
                bool rfState = (processStatusValue[0] >> 5 & 1) == 1; // Bit 5
                return slave && rfState && !tuned;
            }

            // State 0 counterpart: slave comes from byte 2 bit 7 and tuned from byte 2 bit 0. RF
            // state is still byte 0 bit 5, the same bit as the main RF Status LED. Example: byte 2
            // = 0x80 with RF on gives true, and byte 2 = 0x81 gives false.
            protected virtual bool GetTuningState0IndicatorOn()
            {
                byte[] processStatusValue = Snapshot[SnapshotVars.ProcessStatus];
                bool slave = (processStatusValue[2] >> 7 & 1) == 1;
                bool tuned = (processStatusValue[2] & 1) == 1;
                bool rfState = (processStatusValue[0] >> 5 & 1) == 1;
                return slave && rfState && !tuned;
            }

            // Virtual, so a derived class can replace the static flag with a live reading without
            // touching GetIndicatorBoxes.
            protected virtual bool GetHALOEnabledIndicatorOn()
            {
                return Features.HALO;
            }
            /// <summary>
            /// Returns a list of Standard forms that appear in the Standard Tools tab.
            /// </summary>
            /// <returns>List of ElvoZo instances.</returns>
            public override List<ElvoZo> GetStandardToolForms()
            {
                // Six tools are always listed, Statistics and FastDAQ are appended only when their
                // features are set, and AutoRun is always last.
                List<ElvoZo> standardTools = new List<ElvoZo>();
                standardTools.Add(GetAEBusCmdForm());
                standardTools.Add(GetAEBusLogForm());
                standardTools.Add(GetConfigurationForm());
                standardTools.Add(GetLoggingForm());
                standardTools.Add(GetSmithChartForm());
                standardTools.Add(GetMonitorForm());
                if (Features.Statistics)
                {
                    standardTools.Add(GetStatisticsForm());
                }
                if (Features.FastDAQ)
                {
                    standardTools.Add(GetFastDAQForm());
                }
                standardTools.Add(GetAutoRunForm());
                return standardTools;
            }

            /// <summary>
            /// Returns a list of Standard commands that appear in the Standard Tools tab.
            /// </summary>
            /// <returns>List of commands.</returns>
            public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
            {
                List<Tuple<string, Func<int>, Image, Image>> standardCommands = new List<Tuple<string, Func<int>, Image, Image>>();
                // Tuple items are the display name, the action delegate returning an int, and two
                // images; both images are null for this command.
                standardCommands.Add(new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null));
                return standardCommands;
            }

            /// <summary>
            /// Returns a list of Standard forms that do NOT appear in the Standard Tools tab.
            /// </summary>
            /// <returns>List of ElvoZo instances.</returns>
            public override List<ElvoZo> GetAdvancedToolForms()
            {
                // All eight advanced tools are added unconditionally, in the order they are
                // listed.
                List<ElvoZo> advancedTools = new List<ElvoZo>();
                advancedTools.Add(GetTechnicalForm());
                advancedTools.Add(GetEEPROMForm());
                advancedTools.Add(GetConfigFileEditorForm());
                advancedTools.Add(GetResetStatisticsForm());
                advancedTools.Add(GetDataLoggingForm());
                advancedTools.Add(GetTuningLogForm());
                advancedTools.Add(GetSweepLogForm());
                advancedTools.Add(GetEasyButtonForm());
                return advancedTools;
            }

            /// <summary>
            /// Returns a list of Standard commands that do NOT appear in the Standard Tools tab.
            /// </summary>
            /// <returns>List of commands.</returns>
            public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
            {
                List<Tuple<string, Func<int>, Image, Image>> advancedCommands = new List<Tuple<string, Func<int>, Image, Image>>();
                // Reset uses the same Properties.Resources.Reset image for both image slots.
                advancedCommands.Add(new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset));
                return advancedCommands;
            }

            // *************************
            // *Standard Tools Features*
            // *************************

            #region Standard Tools

            protected override ElvoZo GetAEBusLogForm()
            {
                // Each call builds a new form bound to this device; no instance is cached here.
                return new AEBusLogForm(this);
            }
            
            protected override ElvoZo GetAEBusCmdForm()
            {
                return new AEBusCmdForm(this);
            }

            // Tabs appear in the order added. Some depend on Features flags; Dual Pulsing depends
            // on a PIN character instead.
            protected virtual ElvoZo GetConfigurationForm()
            {
                // Create form to include all of the necessary configuration controls.
                ConfigurationForm configForm = new ConfigurationForm();

                configForm.AddTab("Serial Port", GetSerialPortTabControl());
                configForm.AddTab("Network", GetNetworkTabControl());
                configForm.AddTab("Watchdog", GetWatchDogTabControl());
                configForm.AddTab("Power Limits", GetPowerLimitsTabControl());
                configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
                configForm.AddTab("RTC", GetRTCTabControl());
                if (Features.ArcManagement)
                {
                    // The third argument false is passed only for the Arc Management, Pulsing,
                    // Frequency and PIN tabs.
                    configForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
                }
                if (Features.CEX)
                {
                    configForm.AddTab("CEX", GetCexTabControl());
                }
                if (Features.Pulsing)
                {
                    configForm.AddTab("Pulsing", GetPulsingTabControl(), false);
                }
                // This test indexes PIN directly, so PIN must hold at least 15 characters. It does
                // not consult Features.DualPulsing, which drives the main form.
                if (PIN[14] == '2')
                {
                    configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl());
                }
                // Frequency, Recipe, User Card, PIN, General and Config File are added
                // unconditionally after the optional tabs above.
                configForm.AddTab("Frequency", GetFrequencyTabControl(), false);
                configForm.AddTab("Recipe", GetRecipeTabControl());
                configForm.AddTab("User Card", GetUserCardTabControl());
                configForm.AddTab("PIN", GetPINTabControl(), false);
                configForm.AddTab("General", GetGeneralTabControl());
                configForm.AddTab("Config File", GetConfigFileTabControl());
                if (Features.IMD)
                {
                    // IMD and SyncTech are the last, optional tabs, each gated by its own feature
                    // flag.
                    configForm.AddTab("IMD", GetIMDTabControl());
                }
                if (Features.SyncTech)
                {
                    configForm.AddTab("SyncTech", GetSyncTechTabControl());
                }

                // The form is returned with tabs only; it is built anew on each call.
                return configForm;
            }

            #region Configuration Form Controls

            // The tab factories override base-class versions and each returns a new control bound
            // to this device, so derived classes can swap one tab without rebuilding
            // GetConfigurationForm.
            protected override Control GetSerialPortTabControl()
            {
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
                // Power Limits uses the user-memory-mode correction-coefficient control, matching
                // the IPowerLimitsCorrectionCoeffUserMemoryMode interface this class implements.
                return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
            }
#endregion
            #endregion
        }
    }
}
