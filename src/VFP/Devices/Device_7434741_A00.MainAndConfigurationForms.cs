/*
 * Builds the user interface for this device: the main window with its power, readout, mode and
 * setpoint panels, the indicator lights, the basic view, the bus log and command windows, and the
 * configuration window with its tabs. Most controls are constructed with this device, so each
 * reads and writes through the interfaces the class implements. Indicator lights are not set here.
 * Each one is given a Func<bool> that decodes one bit of the ProcessStatus or ControlLoopStatus
 * snapshot bytes whenever the light is polled. Which panels, tabs and lights appear depends on the
 * Features flags and on AppStatus.VFP_MODE, which are read each time a form is built.
 */
using System;
using System.Collections.Generic;

using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;

using Control = System.Windows.Forms.Control;
using TabAlignment = System.Windows.Forms.TabAlignment;
using Func = System.Func<bool>;
using FlowDirection = System.Windows.Forms.FlowDirection;
using UserControl = System.Windows.Forms.UserControl;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms;


namespace VFP.Devices
{
    // Don't touch this class
    partial class Device_7434741_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton            // Please don't touch anything except the forms. If you need an interface that does not exist yet, please make it similar to the other ones or ask first...
    {
        #region Main form

        // Builds a new main window on every call, so every control created here is a fresh
        // instance tied to this device. Feature-dependent parts reflect the flags as they stand at
        // call time.
        public override MainVFPForm GetMainForm()
        {

            // The standard layout supplies the power, left, center, right and basic-view panels
            // that the calls below fill.
            StandardLayoutMainVFPForm form = new StandardLayoutMainVFPForm(this);

            // See IPowerOnOff
            PowerOnOffUserControl powerOnOffControl = new PowerOnOffUserControl(this);
            form.SetPowerPanelControl(powerOnOffControl);

            // Indicator boxes
            foreach (UserControl control in GetIndicatorBoxes())
            {
                // The boxes are added in the order GetIndicatorBoxes returns them, and that order
                // depends on the feature flags and the mode.
                form.AddLeftPanelControl(control);
            }

            // See IFrequencyReadoutSingleDualPulsing
            FrequencyReadoutSingleDualPulsingControl freqReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            // These frequency and power readouts keep their default State. The dual-pulsing block
            // below creates separate instances with State set to 0 for the State 0 tab.
            form.AddCenterPanelControl(freqReadoutControl, VFP.Forms.Common.WidthAdjust.FullWidth);

            // See IPowerReadoutSingleDualPulsing
            PowerReadoutSingleDualPulsingControl pwrReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
            form.AddCenterPanelControl(pwrReadoutControl, VFP.Forms.Common.WidthAdjust.FullWidth);

            // See IControlMode
            ControlModeUserControl controlModeControl = new ControlModeUserControl(this);
            // Control mode and regulation mode are the only center controls given HalfWidth. All
            // other center controls take FullWidth.
            form.AddCenterPanelControl(controlModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // See IRegulationMode
            RegulationModeUserControl regModeControl = new RegulationModeUserControl(this);
            form.AddCenterPanelControl(regModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

            // See ISetpoint
            SetpointUserControl setpointControl = new SetpointUserControl(this);
            form.AddCenterPanelControl(setpointControl, VFP.Forms.Common.WidthAdjust.FullWidth);

            // See IExternalReadbackBias
            ExternalReadbackBiasControl readbackBiasControl = new ExternalReadbackBiasControl(this);
            form.AddCenterPanelControl(readbackBiasControl, VFP.Forms.Common.WidthAdjust.FullWidth);

            // Acts as a tab container that groups the read-only unit pages. It takes no device
            // argument, and its pages are added one by one below.
            DeviceInfoBaseControl unitInfoControl = new DeviceInfoBaseControl();

            // See IUnitInfo
            UnitInfoControl unitInfoReadOnlyControl = new UnitInfoControl(this);
            // The third argument is false for all four unit-info tabs.
            unitInfoControl.AddTab("Info", unitInfoReadOnlyControl, false);

            // The Statistics tab is only added in ALTEVEL mode. Tabs are added in call order, so
            // in other modes Status and Faults move up one place.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // See IFenneRo
                FenneRoControl fenneRoControl = new FenneRoControl(this);
                unitInfoControl.AddTab("Statistics", fenneRoControl, false);
            }

            // See IProcessStatus
            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            unitInfoControl.AddTab("Status", processStatusControl, false);

            // See IFaultsWarnings
            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            unitInfoControl.AddTab("Faults", faultsWarningsControl, false);

            // Right-side tab strip. It always holds Unit Info and, with dual pulsing, also a State
            // 0 tab.
            MainFormSubTabControl rightPanelControl = new MainFormSubTabControl();
            rightPanelControl.Alignment = TabAlignment.Right;
            rightPanelControl.AddTab("Unit Info", unitInfoControl, false);

            // Without dual pulsing there is no second pulse state to show, so the right panel
            // keeps only the Unit Info tab.
            if (Features.DualPulsing)
            {
                // The State 0 controls are grouped in a flow layout that runs right to left.
                MainFormFlowLayout firstStateControl = new MainFormFlowLayout();
                firstStateControl.FlowDirection = FlowDirection.RightToLeft;
                FrequencyReadoutSingleDualPulsingControl freqReadout = new FrequencyReadoutSingleDualPulsingControl(this);
                // Each of the four controls below is a separate instance set to State 0, so it
                // shows the first pulse state while the center panel copies keep their default
                // state.
                freqReadout.State = 0;
                firstStateControl.AddControl(freqReadout, VFP.Forms.Common.WidthAdjust.FullWidth);
                PowerReadoutSingleDualPulsingControl pwrReadout = new PowerReadoutSingleDualPulsingControl(this);
                pwrReadout.State = 0;
                firstStateControl.AddControl(pwrReadout, VFP.Forms.Common.WidthAdjust.FullWidth);
                RegulationModeDualPulsingControl regMode = new RegulationModeDualPulsingControl(this);
                regMode.State = 0;
                firstStateControl.AddControl(regMode, VFP.Forms.Common.WidthAdjust.HalfWidth);
                SetpointDualLevelPulsingControl setpoint = new SetpointDualLevelPulsingControl(this);
                setpoint.State = 0;
                firstStateControl.AddControl(setpoint, VFP.Forms.Common.WidthAdjust.FullWidth);
                rightPanelControl.AddTab("State 0", firstStateControl, false);
            }

            // The right panel is added only after all its tabs are in place.
            form.AddRightPanelControl(rightPanelControl, VFP.Forms.Common.WidthAdjust.FullWidth);

            //Basic view
            form.AddBasicViewControl(GetBasicViewControl());

            // The basic view has already been attached above, so the returned form is complete.
            return form;
        }

        // Public and virtual, so a derived device can supply a different basic view. With dual
        // pulsing, Out Of Setpoint becomes a paired indicator. The other four lights are the same
        // in both branches.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                // See IBasicViewDualPulsing
                BasicViewDualPulsingControl basicViewDualPulsingControl = new BasicViewDualPulsingControl(this);
                // The lambdas capture this device and read the snapshot each time they are
                // invoked, not when the control is built. RF Status here is byte 0, bit 5 of
                // ProcessStatus.
                basicViewDualPulsingControl.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                basicViewDualPulsingControl.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                // Faults is byte 3, bit 5 and Warnings is byte 3, bit 6. These two are the only
                // indicators in the file that pass the extra true argument.
                basicViewDualPulsingControl.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                basicViewDualPulsingControl.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                // The first function reads the normal Out Of Setpoint bit (byte 0, bit 7). The
                // second reads the State 0 bit (byte 2, bit 6), so one label shows both pulse
                // states.
                basicViewDualPulsingControl.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));
                return basicViewDualPulsingControl;
            }
            else
            {
                // See IBasicViewStandard
                BasicViewStandardControl basicViewStandardControl = new BasicViewStandardControl(this);
                basicViewStandardControl.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
                basicViewStandardControl.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
                basicViewStandardControl.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
                basicViewStandardControl.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
                // In the standard view, Out Of Setpoint has a single light and the State 0 bit in
                // byte 2 is not shown.
                basicViewStandardControl.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7));
                return basicViewStandardControl;
            }
        }

        // Returns the left-panel boxes in display order: RF Status, Operation Status and Enabled
        // Features always, then Dual Pulsing when that feature is on, then Limits in VFPMode.AE.
        // The ProcessStatus bits read here reach byte 3, so the snapshot must hold at least 4
        // bytes. Limits reads ControlLoopStatus up to byte 1, so that snapshot needs at least 2
        // bytes.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> ret = new List<UserControl>();

            IndicatorBoxBaseControl generatorStatusBox = new IndicatorBoxBaseControl("RF Status");
            // RF Status is byte 0, bit 5 and Interlock Status is byte 1, bit 7, the same bits the
            // basic view uses.
            generatorStatusBox.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 5));
            generatorStatusBox.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 7));
            ret.Add(generatorStatusBox);

            IndicatorBoxBaseControl statusBox = new IndicatorBoxBaseControl("Operation Status");
            statusBox.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true);
            statusBox.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true);
            if (Features.CEX)
            {
                // CEX Locked is byte 3, bit 7. CEX Enabled in the features box is the neighbouring
                // bit 4.
                statusBox.AddIndicator("CEX Locked", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(3, 7));
            }
            // Without dual pulsing, the setpoint and tuning lights live in this box as single
            // lights. With dual pulsing, the same bits move to the Dual Pulsing box as pairs.
            if (!Features.DualPulsing)
            {
                statusBox.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7));
                if (Features.Tuning)
                {
                    // Unlike the other lights, Tuning is not one bit. It combines three bits; see
                    // GetTuningIndicatorOn.
                    statusBox.AddIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, () => GetTuningIndicatorOn());
                    statusBox.AddIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 0));
                }
            }
            // Protection Limit is byte 2, bit 5 and is shown regardless of feature flags.
            statusBox.AddIndicator("Protection Limit", VFP.Forms.Common.LEDColor.Orange, () => GetProcessStatusBitValue(2, 5));
            ret.Add(statusBox);

            IndicatorBoxBaseControl enabledFeaturesBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                enabledFeaturesBox.AddIndicator("Pulsing Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 5));
            }
            if (Features.CEX)
            {
                enabledFeaturesBox.AddIndicator("CEX Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(3, 4));
            }
            // Tuning Enabled appears here only without dual pulsing. With dual pulsing it appears
            // paired in the Dual Pulsing box.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabledFeaturesBox.AddIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 4));
            }
            if (Features.ArcManagement)
            {
                enabledFeaturesBox.AddIndicator("Arc Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 6));
            }
            // HALO reflects the Features.HALO flag when polled, not a snapshot bit.
            enabledFeaturesBox.AddIndicator("HALO", VFP.Forms.Common.LEDColor.Green, () => GetHALOEnabledIndicatorOn());
            // Recipe Enabled is byte 0, bit 3.
            enabledFeaturesBox.AddIndicator("Recipe Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 3));
            ret.Add(enabledFeaturesBox);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dualPulsingStatusBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each pair holds the normal bit and its State 0 counterpart in byte 2: Out Of
                // Setpoint 0.7/2.6, Tuning Enabled 1.4/2.7, Tuned 0.0/2.0.
                dualPulsingStatusBox.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6));
                if (Features.Tuning)
                {
                    dualPulsingStatusBox.AddDualIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7));
                    dualPulsingStatusBox.AddDualIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, () => GetTuningIndicatorOn(), () => GetTuningState0IndicatorOn());
                    dualPulsingStatusBox.AddDualIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0));
                }
                ret.Add(dualPulsingStatusBox);
            }

            // These limit lights read ControlLoopStatus rather than ProcessStatus, and they are
            // only added in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The six limit lights are all orange and use byte 0, bits 0, 2, 4 and 6, and byte
                // 1, bits 2 and 4.
                IndicatorBoxBaseControl limitsBox = new IndicatorBoxBaseControl("Limits");
                limitsBox.AddIndicator("Dissipation Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0));
                limitsBox.AddIndicator("Current Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2));
                limitsBox.AddIndicator("Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4));
                limitsBox.AddIndicator("Avg Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6));
                limitsBox.AddIndicator("Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2));
                limitsBox.AddIndicator("Avg Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4));
                ret.Add(limitsBox);
            }

            return ret;
        }

        // Returns the bit at position valBit of byte valByte in the ProcessStatus snapshot, or
        // false when GetSnapshotValue reports no value. valBit must be 0 to 7 and valByte must be
        // less than the array length. Example: valByte 3, valBit 5 with byte 3 equal to 0x60 gives
        // 0x60 >> 5 = 3, and 3 & 1 = 1, so the result is true.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] processStatus;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out processStatus))
            {
                // Shifting moves the wanted bit to position 0, and & 1 masks off the rest.
                return (((processStatus[valByte]) >> valBit) & 1) == 1;
            }
            return false;
        }

        // Works the same way as GetProcessStatusBitValue but on the ControlLoopStatus snapshot.
        // The result is also false when no value is available.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] controlLoopStatus;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out controlLoopStatus))
            {
                return (((controlLoopStatus[valByte]) >> valBit) & 1) == 1;
            }
            return false;
        }

        // Lights only when three bits agree: byte 1, bit 4 set, byte 0, bit 5 set, and byte 0, bit
        // 0 clear. This reads the snapshot through the Snapshot indexer rather than
        // GetSnapshotValue, so there is no false fallback here.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] snapShotVarValues = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningBypassed = ((((snapShotVarValues[1]) >> 4) & 1) == 1);
            bool tuned = ((snapShotVarValues[0] & 1) == 1);
            bool ampStatus = ((((snapShotVarValues[0]) >> 5) & 1) == 1);
            // Example: byte 0 = 0x20 and byte 1 = 0x10 gives true. Byte 0 = 0x21 sets the tuned
            // bit, so the result is false.
            bool tuningIndicatorOn = (tuningBypassed && ampStatus && !tuned);
            return tuningIndicatorOn;
        }

        // State 0 version of GetTuningIndicatorOn. Both the first bit and the tuned bit come from
        // byte 2 (bits 7 and 0), while the third bit is still byte 0, bit 5, shared with the
        // normal state.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] snapShotVarValues = Snapshot[SnapshotVars.ProcessStatus];
            bool tuningBypassed = ((((snapShotVarValues[2]) >> 7) & 1) == 1);
            bool tuned = ((snapShotVarValues[2] & 1) == 1);
            bool ampStatus = ((((snapShotVarValues[0]) >> 5) & 1) == 1);
            // Example: byte 0 = 0x20 and byte 2 = 0x80 gives true. Byte 2 = 0x81 gives false.
            bool tuningIndicatorOn = (tuningBypassed && ampStatus && !tuned);
            return tuningIndicatorOn;
        }

        // Virtual so a derived device can drive the HALO light from something other than the
        // feature flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }
        #endregion

        #region AEBusLog
        // Returns a new bus log window bound to this device on every call.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }
        #endregion

        #region AEBusCmd
        // Returns a new bus command window bound to this device on every call.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }
        #endregion

        #region Configuration
        // Builds the configuration window. Tabs are added in the order below, and the
        // feature-gated tabs are inserted at their fixed positions. Arc Management, Pulsing,
        // Frequency and PIN are the only tabs that pass false as the third argument.
        protected override ConfigurationForm GetConfigurationForm()
        {
            // The configuration window starts empty. Every tab comes from one of the
            // Get…TabControl methods, which a derived device can override.
            ConfigurationForm ret = new ConfigurationForm();

            // See ISerialPort
            ret.AddTab("Serial Port", GetSerialPortTabControl());

            // See INetwork
            ret.AddTab("Network", GetNetworkTabControl());

            // See IWatchdog
            ret.AddTab("Watchdog", GetWatchDogTabControl());

            // See IPowerLimitsCorrectionCoeff
            ret.AddTab("Power Limits", GetPowerLimitsTabControl());

            // See ISetPointRampingMultiLevelPulsing
            ret.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());

            // See IRealTimeClock
            ret.AddTab("RTC", GetRTCTabControl());

            // The gated tabs below read the Features flags at the moment the window is built.
            if (Features.ArcManagement)
            {
                // See IArcConfiguration
                ret.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }

            if (Features.CEX)
            {
                // See ICexControl
                ret.AddTab("CEX", GetCexTabControl());
            }

            if (Features.Pulsing)
            {
                // See IPulsingMode
                ret.AddTab("Pulsing", GetPulsingTabControl(), false);
            }

            // With dual pulsing, the Dual Level Pulsing tab comes after Pulsing and before
            // Frequency.
            if (Features.DualPulsing)
            {
                // See IDualPulsingParamConsolidated
                ret.AddTab("Dual Level Pulsing", GetDualLevelPulsingTabControl());
            }

            // See IFrequencyBasicMemoryAndRampingMultiLevelPulsing
            ret.AddTab("Frequency", GetFrequencyTabControl(), false);

            // See IEditRecipeDualPulsing
            ret.AddTab("Recipe", GetRecipeTabControl());

            // See IUserCardConfiguration
            ret.AddTab("User Card", GetUserCardTabControl());

            // See IReflectedPowerTimer
            ret.AddTab("Reflected Power", GetReflectedPowerTimerTabControl());

            // See IControlLoopGainZenteno
            ret.AddTab("Control Loop Gain", GetControlLoopGainTabControl());

            // The IMD tab, when present, sits between Control Loop Gain and PIN.
            if (Features.IMD)
            {
                // See IIMDControl
                ret.AddTab("IMD", GetIMDTabControl());
            }

            // See IPINEdit
            ret.AddTab("PIN", GetPINTabControl(), false);

            // See IDeviceConfig
            ret.AddTab("Config File", GetConfigFileTabControl());

            // Serial Port, Network, Watchdog, Power Limits, Setpoint Ramping, RTC, Frequency,
            // Recipe, User Card, Reflected Power, Control Loop Gain, PIN and Config File are added
            // whatever the flags.
            return ret;

        }

        // Each tab factory below builds a new control bound to this device on every call.
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl()
        {
            // Uses the correction-coefficient variant of the power limits control, matching
            // IPowerLimitsCorrectionCoeff.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetAutoStabilityTabControl()
        {
            // Uses the extended auto-stability control, matching IAutoStabilityExtended.
            return new AutoStabilityExtendedControl(this);
        }

        protected override Control GetNetworkTabControl()
        {
            // Uses NetworkControl, which works through the INetwork interface this class
            // implements.
            return new NetworkControl(this);
        }

        #endregion
    }
}
