/*
 * Builds the user interface for one device model: the main window, the basic view, the status LED
 * boxes, and the lists of tool forms and commands the host presents. Every control is handed the
 * device itself. Each status LED is a delegate that reads bits from the ProcessStatus or
 * ControlLoopStatus snapshot when it is evaluated, mostly through two shared bit helpers. Feature
 * flags and the application mode decide which indicators, tabs and forms are created. The same
 * builders therefore yield different layouts; for example, a "State 0" tab and paired indicators
 * appear only when dual pulsing is enabled.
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
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock,
        IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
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
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        // Assembles a new StandardLayoutMainVFPForm on each call. The power control and indicator
        // boxes go on the left, readouts and mode and setpoint controls in the center, and a
        // tabbed panel on the right. That panel holds unit information and, with dual pulsing, a
        // second set of controls bound to state 0. The basic view is attached last, so it follows
        // the same feature flags as GetBasicViewControl.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm mainForm = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl powerOnOffUserControl = new PowerOnOffUserControl(this);
            mainForm.SetPowerPanelControl(powerOnOffUserControl);

            // The left panel receives the boxes in the order GetIndicatorBoxes returns them, so
            // changing that list's order or conditions changes this panel too.
            foreach (UserControl indicatorBox in GetIndicatorBoxes())
            {
                mainForm.AddLeftPanelControl(indicatorBox);
            }

            // The center readouts are created without setting State, so they use whatever state
            // their class starts with; only the setpoint control below is given a State
            // explicitly.
            FrequencyReadoutSingleDualPulsingControl frequencyReadoutSingleDualPulsingControl
                = new FrequencyReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(frequencyReadoutSingleDualPulsingControl, WidthAdjust.FullWidth);

            PhaseReadoutSingleDualPulsingControl phaseReadoutSingleDualPulsingControl
                = new PhaseReadoutSingleDualPulsingControl(this);
            mainForm.AddCenterPanelControl(phaseReadoutSingleDualPulsingControl, WidthAdjust.FullWidth);

            PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl powerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl
                = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl(this);
            mainForm.AddCenterPanelControl(powerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl, WidthAdjust.FullWidth);

            OutputVoltageCurrentDualPulsingControl outputVoltageCurrentDualPulsingControl
                = new OutputVoltageCurrentDualPulsingControl(this);
            mainForm.AddCenterPanelControl(outputVoltageCurrentDualPulsingControl, WidthAdjust.FullWidth);

            ControlModeUserControl controlModeUserControl = new ControlModeUserControl(this);
            mainForm.AddCenterPanelControl(controlModeUserControl, WidthAdjust.HalfWidth);

            RegulationModeUserControl regulationModeUserControl = new RegulationModeUserControl(this);
            mainForm.AddCenterPanelControl(regulationModeUserControl, WidthAdjust.HalfWidth);

            // State 1 is set here while the matching setpoint control in the "State 0" tab is set
            // to 0, so the center panel and that tab address the two pulsing states separately.
            SetpointDualLevelPulsingCurrentRegulationControl sdl = new SetpointDualLevelPulsingCurrentRegulationControl(this);
            sdl.State = 1;
            mainForm.AddCenterPanelControl(sdl, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl externalReadbackBiasControl = new ExternalReadbackBiasControl(this);
            mainForm.AddCenterPanelControl(externalReadbackBiasControl, WidthAdjust.FullWidth);

            // Tabs are added in the order Info, Statistics, Status, Faults, but the Statistics tab
            // exists only in AE mode; outside it the FenneRoControl is never created.
            DeviceInfoBaseControl deviceInfoControl = new DeviceInfoBaseControl();
            UnitInfoControl unitInfoControl = new UnitInfoControl(this);
            deviceInfoControl.AddTab("Info", unitInfoControl);

            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl statisticsControl = new FenneRoControl(this);
                deviceInfoControl.AddTab("Statistics", statisticsControl);
            }

            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            deviceInfoControl.AddTab("Status", processStatusControl);

            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            deviceInfoControl.AddTab("Faults", faultsWarningsControl);

            // The right-aligned sub tab control holds the device info tabs as "Unit Info" and,
            // with dual pulsing, a second tab of state 0 controls.
            MainFormSubTabControl mainFormSubTabControl = new MainFormSubTabControl();
            mainFormSubTabControl.Alignment = TabAlignment.Right;
            mainFormSubTabControl.AddTab("Unit Info", deviceInfoControl);

            // Only with dual pulsing does the right panel get a duplicate set of readouts,
            // regulation mode and setpoint, each forced to State 0. Here
            // RegulationModeDualPulsingControl takes the place of the RegulationModeUserControl
            // used in the center panel.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout flow = new MainFormFlowLayout();
                flow.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl f0 = new FrequencyReadoutSingleDualPulsingControl(this);
                f0.State = 0;
                flow.AddControl(f0, WidthAdjust.FullWidth);

                PhaseReadoutSingleDualPulsingControl p0 = new PhaseReadoutSingleDualPulsingControl(this);
                p0.State = 0;
                flow.AddControl(p0, WidthAdjust.FullWidth);

                PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl pw0 = new PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl(this);
                pw0.State = 0;
                flow.AddControl(pw0, WidthAdjust.FullWidth);

                OutputVoltageCurrentDualPulsingControl ovc0 = new OutputVoltageCurrentDualPulsingControl(this);
                ovc0.State = 0;
                flow.AddControl(ovc0, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl rm0 = new RegulationModeDualPulsingControl(this);
                rm0.State = 0;
                flow.AddControl(rm0, WidthAdjust.HalfWidth);

                SetpointDualLevelPulsingCurrentRegulationControl sdl0 = new SetpointDualLevelPulsingCurrentRegulationControl(this);
                sdl0.State = 0;
                flow.AddControl(sdl0, WidthAdjust.FullWidth);

                mainFormSubTabControl.AddTab("State 0", flow);
            }

            mainForm.AddRightPanelControl(mainFormSubTabControl, WidthAdjust.FullWidth);

            // GetBasicViewControl is virtual, so a subclass override changes the basic view
            // attached here as well.
            mainForm.AddBasicViewControl(GetBasicViewControl());

            return mainForm;
        }

        // Picks the basic view from the dual pulsing flag. Both variants show the same four LEDs
        // from the same ProcessStatus bits. They differ only in "Out Of Setpoint", which in the
        // dual view pairs byte 0 bit 7 with byte 2 bit 6 and passes 1000 in place of 200 as the
        // last argument.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);
                // Each lambda calls GetProcessStatusBitValue when the view evaluates it, not while
                // the view is built, so the LED follows the latest snapshot. Before a snapshot
                // value exists, the LED reads false.
                basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                // The two delegates supply the two halves of the dual indicator. The first reads
                // byte 0 bit 7, the same bit as the standard view. The second reads byte 2 bit 6,
                // the byte whose bits the state 0 tuning helper also uses.
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () =>
                {
                    bool ooc = GetProcessStatusBitValue(0, 7);
                    return ooc;
                }, () =>
                {
                    bool oocS1 = GetProcessStatusBitValue(2, 6);
                    return oocS1;
                }, false, 1000);
                return basicView;
            }
            else
            {
                BasicViewStandardControl basicView = new BasicViewStandardControl(this);
                basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                basicView.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                return basicView;
            }
        }

        // Builds the left-panel LED boxes in a fixed order: RF, operation and enabled features,
        // then a dual pulsing box and an AE-only limits box when those apply. Single-state
        // setpoint and tuning LEDs appear in the operation and feature boxes only without dual
        // pulsing. With dual pulsing they move into the dual box as pairs of a byte 0 or 1 bit and
        // a byte 2 bit.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorBoxes = new List<UserControl>();

            IndicatorBoxBaseControl rfIndicatorBox =
                new IndicatorBoxBaseControl("RF Status");
            // "RF Status" reads byte 0 bit 5, the same bit both tuning helpers treat as RF on;
            // byte 1 bit 7 drives the interlock LED.
            rfIndicatorBox.AddIndicator("RF Status",
                LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            rfIndicatorBox.AddIndicator("Interlock Status",
                LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            indicatorBoxes.Add(rfIndicatorBox);

            IndicatorBoxBaseControl operationIndicatorBox =
                new IndicatorBoxBaseControl("Operation Status");
            operationIndicatorBox.AddIndicator("Faults",
                LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            operationIndicatorBox.AddIndicator("Warnings",
                LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // The CEX lock LED reads byte 3 bit 7 and is shown only with the CEX feature; the CEX
            // enabled LED in the features box uses bit 4 of the same byte.
            if (Features.CEX)
            {
                operationIndicatorBox.AddIndicator("CEX Locked", LEDColor.Green,
                    () => GetProcessStatusBitValue(3, 7), false, 200);
            }

            // Without dual pulsing the setpoint and tuning LEDs are created here; with dual
            // pulsing they are created in the "Dual Pulsing" box instead, so under either setting
            // each appears once.
            if (!Features.DualPulsing)
            {
                operationIndicatorBox.AddIndicator("Out Of Setpoint",
                      LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);

                if (Features.Tuning)
                {
                    // Uses the derived GetTuningIndicatorOn rather than a single bit: the LED is
                    // lit while tuning is enabled and RF is on but the tuned bit is still clear.
                    operationIndicatorBox.AddIndicator("Tuning ",
                        LEDColor.Green, GetTuningIndicatorOn, false, 200);

                    operationIndicatorBox.AddIndicator("Tuned",
                        LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }

            // Protection Limit reads byte 2 bit 5 and is added under every feature setting.
            operationIndicatorBox.AddIndicator("Protection Limit",
                 LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            indicatorBoxes.Add(operationIndicatorBox);

            IndicatorBoxBaseControl featureIndicatorBox =
                new IndicatorBoxBaseControl("Enabled Features");

            if (Features.Pulsing)
            {
                featureIndicatorBox.AddIndicator("Pulsing Enabled",
                    LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            }
            if (Features.CEX)
            {
                featureIndicatorBox.AddIndicator("CEX Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(3, 4), false, 200);
            }
            if (!Features.DualPulsing)
            {
                if (Features.Tuning)
                {
                    featureIndicatorBox.AddIndicator("Tuning Enabled",
                        LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
                }
            }
            if (Features.ArcManagement)
            {
                featureIndicatorBox.AddIndicator("Arc Enabled",
                    LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            }
            // HALO lights from the Features.HALO flag, not from a snapshot bit, so it does not
            // change with device status.
            featureIndicatorBox.AddIndicator("HALO",
                LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            featureIndicatorBox.AddIndicator("Recipe Enabled",
                LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            indicatorBoxes.Add(featureIndicatorBox);

            // Each dual indicator pairs a first-state bit with a byte 2 bit: out of setpoint 0.7
            // with 2.6, tuning enabled 1.4 with 2.7, and tuned 0.0 with 2.0. The tuning activity
            // LED pairs GetTuningIndicatorOn with GetTuningState0IndicatorOn.
            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl DpOperationIndicatorBox
                    = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                DpOperationIndicatorBox.AddDualIndicator("Out Of Setpoint",
                      LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);

                if (Features.Tuning)
                {
                    DpOperationIndicatorBox.AddDualIndicator("Tuning Enabled",
                        LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    DpOperationIndicatorBox.AddDualIndicator("Tuning ",
                        LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    DpOperationIndicatorBox.AddDualIndicator("Tuned",
                        LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }

                indicatorBoxes.Add(DpOperationIndicatorBox);
            }

            // These limit LEDs read ControlLoopStatus instead of ProcessStatus and are built only
            // in AE mode, from byte 0 bits 3, 1 and 4 and byte 1 bit 7.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl limitIndicatorBox =
                    new IndicatorBoxBaseControl("Limits");
                limitIndicatorBox.AddIndicator("Output Current Limit",
                    LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 3), false, 200);
                limitIndicatorBox.AddIndicator("Dissipation Limit",
                    LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 1), false, 200);
                limitIndicatorBox.AddIndicator("DC Power Limit",
                    LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false, 200);
                limitIndicatorBox.AddIndicator("Buck Duty Cycle Limit",
                    LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 7), false, 200);
                indicatorBoxes.Add(limitIndicatorBox);
            }
            return indicatorBoxes;
        }

        // Returns one bit of the ProcessStatus snapshot, or false when GetSnapshotValue reports no
        // value. valByte must fall inside the returned array, and valBit should be 0 to 7. For
        // example, with processStatus[0] equal to 0x24, bit 5 gives (0x24 >> 5) & 1 = 1, so true.
        // Bit 3 gives (0x24 >> 3) & 1 = 4 & 1 = 0, so false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] processStatus;
            // The out array is read only after GetSnapshotValue returns true; on false the method
            // returns without touching it.
            if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out processStatus))
            {
                return false;
            }
            return ((processStatus[valByte] >> valBit) & 1) == 1;
        }

        // Applies the same bit extraction as GetProcessStatusBitValue to the ControlLoopStatus
        // snapshot, with the same false result when no value is available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] controlLoopStatus;
            if (!GetSnapshotValue(SnapshotVars.ControlLoopStatus, out controlLoopStatus))
            {
                return false;
            }
            return ((controlLoopStatus[valByte] >> valBit) & 1) == 1;
        }

        // Indexes Snapshot directly, without the GetSnapshotValue check the bit helpers use, so it
        // needs a ProcessStatus entry with at least two bytes. Shifts bind tighter than &, so each
        // test is (byte >> n) & 1. Example: byte 1 = 0x10 and byte 0 = 0x20 give tuning enabled,
        // RF on and not tuned, so the result is true. Once byte 0 becomes 0x21, the tuned bit is
        // set and it returns false.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];

            bool tuningEnabled = (processStatus[1] >> 4 & 1) == 1;
            bool tuned = (processStatus[0] & 1) == 1;
            bool rfOn = (processStatus[0] >> 5 & 1) == 1;

            return tuningEnabled && rfOn && !tuned;
        }

        // Applies the same rule to state 0, reading tuning enabled from byte 2 bit 7 and tuned
        // from byte 2 bit 0. RF on still comes from byte 0 bit 5, so RF off clears both tuning
        // LEDs. It needs at least three bytes in the snapshot.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];

            bool tuningEnabledState0 = (processStatus[2] >> 7 & 1) == 1;
            bool tunedState0 = (processStatus[2] & 1) == 1;
            bool rfOn = (processStatus[0] >> 5 & 1) == 1;

            return tuningEnabledState0 && rfOn && !tunedState0;
        }

        // Returns the feature flag itself, so the HALO LED is fixed for a given feature set.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Builds the standard tool list in a fixed order. The Statistics and FastDAQ forms are
        // included only when their feature flags are set, and AutoRun is added last.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> standardToolForms = new List<ElvoZo>();
            standardToolForms.Add(GetAEBusCmdForm());
            standardToolForms.Add(GetAEBusLogForm());
            standardToolForms.Add(GetConfigurationForm());
            standardToolForms.Add(GetLoggingForm());
            standardToolForms.Add(GetSmithChartForm());
            standardToolForms.Add(GetMonitorForm());
            if (Features.Statistics)
            {
                standardToolForms.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                standardToolForms.Add(GetFastDAQForm());
            }
            standardToolForms.Add(GetAutoRunForm());
            return standardToolForms;
        }

        // Each tuple holds a label, the command to run and two images. Reset and
        // RestoreFactoryDefaults are passed as method groups, so they run only when the caller
        // invokes the Func<int>, not while the list is built. Reset uses the same resource for
        // both images; the factory defaults entry passes null for both.
        public override List<Tuple<String, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<String, Func<int>, Image, Image>>
            {
                new Tuple<String, Func<int>, Image, Image>("Reset", Reset, Properties.Resources.Reset, Properties.Resources.Reset),
                new Tuple<String, Func<int>, Image, Image>("Restore Factory Defaults",RestoreFactoryDefaults,null,null)
            };
        }

        // Lists the advanced tool forms without any feature checks, unlike the standard list, so
        // each getter is called every time this list is requested.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetTuningLogForm(),
                GetSweepLogForm(),
                GetEasyButtonForm(),
            };
        }

        // Returns a new empty list on each call, so this device offers no advanced commands.
        public override List<Tuple<String, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<String, Func<int>, Image, Image>>();
        }

        // Creates a new AEBusLogForm bound to this device on each call.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        // Like the log form, returns a new AEBusCmdForm bound to this device per call.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }
    }
}
