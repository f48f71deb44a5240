/*
 * Builds this device's user interface: the main window with its power panel, indicator boxes,
 * readouts, setpoint and info tabs, plus the basic view and the lists of standard and advanced
 * tool forms and commands. GetMainForm drives the layout, taking its left column from
 * GetIndicatorBoxes and its basic view from GetBasicViewControl. Each indicator is given a
 * delegate rather than a fixed value, so it reads the current status bits through
 * GetProcessStatusBitValue, GetControlLoopStatusBitValue or the tuning helpers whenever the
 * control evaluates it. Which controls appear depends on the Features flags and on whether
 * AppStatus.VFP_MODE is AE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Properties;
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
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AEBusLog;
using VFP.Forms.SweepLog;
using VFP.Forms.AEBusCmd;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.MaskedFaults;

namespace VFP.Devices
{
    partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
        ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration,
        IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent, IPSyncInMultiplier, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging,
        IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit,
        ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
        IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase,
        IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton,
        IAutoRunDualPulsing, IAutoRun
    {
        #region MainForm

        // Assembles the main window in a fixed sequence: power panel, left indicator column,
        // center readouts and controls, the right-hand tab strip, then the basic view. Every
        // control is constructed with this device as its data source, and center controls are
        // handed to the layout in the order they are added here.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm main = new StandardLayoutMainVFPForm(this);
            PowerOnOffUserControl powerOnOffUserControl = new PowerOnOffUserControl(this);
            main.SetPowerPanelControl(powerOnOffUserControl);

            // GetIndicatorBoxes builds new controls on every call, so each main form gets its own
            // indicator boxes rather than sharing them with another form.
            foreach (var i in GetIndicatorBoxes())
            {
                main.AddLeftPanelControl(i);
            }

            // These center readouts get no State assignment, unlike the copies placed in the State
            // 0 tab further down.
            FrequencyReadoutSingleDualPulsingControl frequencyReadout = new FrequencyReadoutSingleDualPulsingControl(this);
            main.AddCenterPanelControl(frequencyReadout, WidthAdjust.FullWidth);

            PowerReadoutSingleDualPulsingControl powerReadout = new PowerReadoutSingleDualPulsingControl(this);
            main.AddCenterPanelControl(powerReadout, WidthAdjust.FullWidth);

            ControlModeUserControl controlModeUserControl = new ControlModeUserControl(this);
            main.AddCenterPanelControl(controlModeUserControl, WidthAdjust.HalfWidth);

            RegulationModeUserControl regulationModeUserControl = new RegulationModeUserControl(this);
            main.AddCenterPanelControl(regulationModeUserControl, WidthAdjust.HalfWidth);

            SetpointUserControl setpointUserControl = new SetpointUserControl(this);
            main.AddCenterPanelControl(setpointUserControl, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl externalReadbackBiasControl = new ExternalReadbackBiasControl(this);
            main.AddCenterPanelControl(externalReadbackBiasControl, WidthAdjust.FullWidth);

            // Container for the Info, Statistics, Status and Faults tabs; it is later added to
            // rightPanelSubTab as the "Unit Info" tab, so it must be filled before then.
            DeviceInfoBaseControl deviceInfo = new DeviceInfoBaseControl();

            UnitInfoControl unitInfoControl = new UnitInfoControl(this);
            deviceInfo.AddTab("Info", unitInfoControl);

            // The Statistics tab exists only in AE mode, so in any other mode the container holds
            // three tabs: Info, Status and Faults.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl statisticsControl = new FenneRoControl(this);
                deviceInfo.AddTab("Statistics", statisticsControl);
            }

            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            deviceInfo.AddTab("Status", processStatusControl);

            FaultsWarningsControl faultsWarningsControl = new FaultsWarningsControl(this);
            deviceInfo.AddTab("Faults", faultsWarningsControl);

            // Sub-tab strip for the right panel; it always has the Unit Info tab and gains a State
            // 0 tab only when dual pulsing is enabled.
            MainFormSubTabControl rightPanelSubTab = new MainFormSubTabControl();
            rightPanelSubTab.Alignment = TabAlignment.Right;
            rightPanelSubTab.AddTab("Unit Info", deviceInfo);

            // With dual pulsing, a second set of frequency and power readouts, regulation mode and
            // setpoint controls is built for the State 0 tab. Each is given State = 0 before it is
            // added to the layout.
            if (Features.DualPulsing)
            {
                MainFormFlowLayout pulseLayout = new MainFormFlowLayout();
                // Controls in this tab flow from right to left instead of the default direction.
                pulseLayout.FlowDirection = FlowDirection.RightToLeft;

                FrequencyReadoutSingleDualPulsingControl freqReadout = new FrequencyReadoutSingleDualPulsingControl(this);
                freqReadout.State = 0;
                pulseLayout.AddControl(freqReadout, WidthAdjust.FullWidth);

                PowerReadoutSingleDualPulsingControl powReadout = new PowerReadoutSingleDualPulsingControl(this);
                powReadout.State = 0;
                pulseLayout.AddControl(powReadout, WidthAdjust.FullWidth);

                RegulationModeDualPulsingControl regMode = new RegulationModeDualPulsingControl(this);
                regMode.State = 0;
                pulseLayout.AddControl(regMode, WidthAdjust.HalfWidth);

                // The dual pulsing setpoint control is used here, whereas the center panel uses
                // SetpointUserControl.
                SetpointDualLevelPulsingControl setpt = new SetpointDualLevelPulsingControl(this);
                setpt.State = 0;
                pulseLayout.AddControl(setpt, WidthAdjust.FullWidth);

                rightPanelSubTab.AddTab("State 0", pulseLayout);
            }

            
            // The right panel is added only after all of its tabs exist, so the optional State 0
            // tab is already in place.
            main.AddRightPanelControl(rightPanelSubTab, WidthAdjust.FullWidth);
            // GetBasicViewControl is virtual, so a derived device can supply a different basic
            // view at this point.
            main.AddBasicViewControl(GetBasicViewControl());
            return main;
        }

        // Returns one of two basic views, chosen by Features.DualPulsing. Both register the same
        // RF Status, Interlock Status, Faults and Warnings indicators. They differ only in the
        // "Out Of Setpoint" entry: the dual pulsing view pairs the InSetpoint bit with
        // SetpointState1 in one dual indicator, and the standard view uses InSetpoint alone.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicView = new BasicViewDualPulsingControl(this);

                // In each lambda, the first argument is the byte index into the process status
                // bytes and the second is the bit position within that byte.
                basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.RFOn));
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.InterlockLatched));
                // Faults and Warnings pass the extra arguments true and 200. The indicator boxes
                // in GetIndicatorBoxes pass the same values, so change both places together.
                basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Fault), true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Warning), true, 200);
                // A dual indicator takes two delegates: the first reads InSetpoint from ByteOne,
                // the second reads SetpointState1 from ByteThree.
                basicView.AddDualIndicator("Out Of Setpoint", LEDColor.Green, 
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.InSetpoint),
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteThree, (int)ProcessStatusResponseByteThreeBits.SetpointState1));

                return basicView;
            }
            else
            {
                BasicViewStandardControl basicView = new BasicViewStandardControl(this);

                basicView.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.RFOn));
                basicView.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.InterlockLatched));
                basicView.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Fault), true, 200);
                basicView.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Warning), true, 200);
                basicView.AddIndicator("Out Of Setpoint", LEDColor.Green, 
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.InSetpoint));

                return basicView;
            }
        }

        // Builds up to five indicator boxes in fixed order: RF Status, Operation Status and
        // Enabled Features always, Dual Pulsing only with Features.DualPulsing, and Limits only in
        // AE mode. For example, without dual pulsing and outside AE mode the list holds three
        // boxes.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicators = new List<UserControl>();

            IndicatorBoxBaseControl rfStatus = new IndicatorBoxBaseControl("RF Status");

            rfStatus.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.RFOn));
            rfStatus.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.InterlockLatched));

            indicators.Add(rfStatus);

            IndicatorBoxBaseControl operationStatus = new IndicatorBoxBaseControl("Operation Status");

            operationStatus.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Fault), true, 200);
            operationStatus.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.Warning), true, 200);
            
            // CEX Locked is read from a ByteFour bit and is shown only when the CEX feature is
            // present.
            if (Features.CEX)
            {
                operationStatus.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.CEXFsmStateSynchFpgaInterfaceWrapper));
            }

            // Without dual pulsing, the setpoint, frequency ramping and tuning status appear here
            // as single indicators. With dual pulsing, the same bits move into the Dual Pulsing
            // box, paired with their state 1 counterparts, so no indicator shows up in both boxes.
            if (!Features.DualPulsing)
            {
                operationStatus.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.InSetpoint));
                operationStatus.AddIndicator("Frequency Ramping", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.FrequencyRamping));
                if (Features.Tuning)
                {
                    // Tuning is not a single bit: GetTuningIndicatorOn combines three process
                    // status bits to decide whether it is lit.
                    operationStatus.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);
                    operationStatus.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.Tuned));
                }
            }
            if (Features.Pulsing)
            {
                operationStatus.AddIndicator("Pulse Ramping", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne,(int)ProcessStatusResponseByteOneBits.PulseRamping));
            }
            // Protection Limit is added whatever features are set, as the last entry of the
            // Operation Status box.
            operationStatus.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteThree, (int)ProcessStatusResponseByteThreeBits.ProtectionLimit));

            indicators.Add(operationStatus);

            IndicatorBoxBaseControl enabledFeatures = new IndicatorBoxBaseControl("Enabled Features");

            if (Features.Pulsing)
            {
                enabledFeatures.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.PulsingEnabled));
            }
            if (Features.CEX)
            {
                enabledFeatures.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteFour, (int)ProcessStatusResponseByteFourBits.CEXEnabled));
            }
            // Tuning Enabled is a single indicator only when dual pulsing is off. With dual
            // pulsing, it becomes a dual indicator in the Dual Pulsing box.
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabledFeatures.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.TuningEnabled));
            }
            if (Features.ArcManagement)
            {
                enabledFeatures.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.ArcEnabled));
            }
            // HALO reflects the Features.HALO flag, not a snapshot bit, so it stays the same for
            // the life of the device object unless that flag changes.
            enabledFeatures.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);
            enabledFeatures.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.RecipeRun));

            indicators.Add(enabledFeatures);

            // Each dual indicator pairs a first delegate, which reads the base bit, with a second
            // delegate, which reads its state 1 counterpart. Frequency Ramping takes both of its
            // bits from ByteTwo, and the others take their second bit from ByteThree.
            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dualPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");

                dualPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.InSetpoint),
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteThree, (int)ProcessStatusResponseByteThreeBits.SetpointState1));
                if (Features.Tuning)
                {

                    dualPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green,
                        () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.TuningEnabled),
                        () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteThree, (int)ProcessStatusResponseByteThreeBits.TuningEnabledState1));
                    // Tuning uses the two combining helpers rather than lambdas:
                    // GetTuningIndicatorOn supplies the first value and GetTuningState0IndicatorOn
                    // the second.
                    dualPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn);
                    dualPulsing.AddDualIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteOne, (int)ProcessStatusResponseByteOneBits.Tuned),
                        () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteThree, (int)ProcessStatusResponseByteThreeBits.TuneStateState1));
                }

                dualPulsing.AddDualIndicator("Frequency Ramping", LEDColor.Green,
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.FrequencyRamping),
                    () => GetProcessStatusBitValue((int)ProcessStatusResponseByte.ByteTwo, (int)ProcessStatusResponseByteTwoBits.FrequencyRampingState1));

                indicators.Add(dualPulsing);
            }

            // The Limits box reads control loop status bytes rather than process status bytes, and
            // it is shown only in AE mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");

                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue((int)ControlLoopStatusResponseByte.ByteOne, (int)ControlLoopStatusResponseByteOneBits.DissipationLimit));
                limits.AddIndicator("PA Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue((int)ControlLoopStatusResponseByte.ByteOne, (int)ControlLoopStatusResponseByteOneBits.PACurrentLimit));
                limits.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue((int)ControlLoopStatusResponseByte.ByteOne, (int)ControlLoopStatusResponseByteOneBits.ReflectedLimit));
                // The "Phantom Limit" label is driven by the PowerLimit bit of control loop
                // ByteTwo.
                limits.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue((int)ControlLoopStatusResponseByte.ByteTwo, (int)ControlLoopStatusResponseByteTwoBits.PowerLimit));
                limits.AddIndicator("Exciter Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue((int)ControlLoopStatusResponseByte.ByteTwo, (int)ControlLoopStatusResponseByteTwoBits.ExciterCurrentLimit));

                indicators.Add(limits);
            }

            return indicators;
        }

        // Returns one process status bit, or false when GetSnapshotValue reports no value, so a
        // missing snapshot shows every such indicator as off. Example: if bytes[valByte] is 0x24
        // (0010 0100) and valBit is 2, shifting right gives 0x09, and masking with 1 gives 1, so
        // the result is true. With valBit 3 the shift gives 0x04 and the mask gives 0, so the
        // result is false.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] bytes;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out bytes))
            {
                return (((bytes[valByte] >> valBit) & 1) == 1);
            }
            else
            {
                return false;
            }
        }

        // Same shift-and-mask rule as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot. It also returns false when GetSnapshotValue reports no value.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] bytes;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out bytes))
            {
                return (((bytes[valByte] >> valBit) & 1) == 1);
            }
            else
            {
                return false;
            }
        }

        // Lit only when three conditions hold at once: the TuningEnabled bit of ByteTwo is set,
        // bit 5 of ByteOne is set, and bit 0 of ByteOne is clear. Example: with TuningEnabled set,
        // ByteOne = 0x20 gives ramping 1 and tuned 0, so the result is true. ByteOne = 0x21 sets
        // bit 0, so the result is false.
        protected virtual bool GetTuningIndicatorOn()
        {
            // The bytes are read straight from Snapshot, not through GetSnapshotValue as the bit
            // helpers above do.
            byte[] bytes = Snapshot[SnapshotVars.ProcessStatus];
            bool regModeState0IsTuning = ((bytes[(int)ProcessStatusResponseByte.ByteTwo] >> (int)ProcessStatusResponseByteTwoBits.TuningEnabled) & 1) == 1;
            // Bits 0 and 5 of ByteOne are given as raw positions here, not through the ByteOne bit
            // enum.
            bool tunedState0 = (bytes[(int)ProcessStatusResponseByte.ByteOne] & 1) == 1;
            bool frequencyRampingState0 = ((bytes[(int)ProcessStatusResponseByte.ByteOne] >> 5) & 1) == 1;
            return regModeState0IsTuning && frequencyRampingState0 && !tunedState0;
        }

        // Second delegate of the dual Tuning indicator. It takes the tuning-enabled bit and bit 0
        // from ByteThree, but takes the ramping bit from bit 5 of ByteOne, the same bit
        // GetTuningIndicatorOn reads. Example: with TuningEnabledState1 set, ByteThree bit 0 clear
        // and ByteOne = 0x20, the result is true.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            byte[] bytes = Snapshot[SnapshotVars.ProcessStatus];
            bool regModeState1IsTuning = ((bytes[(int)ProcessStatusResponseByte.ByteThree] >> (int)ProcessStatusResponseByteThreeBits.TuningEnabledState1) & 1) == 1;
            bool tunedState1 = (bytes[(int)ProcessStatusResponseByte.ByteThree] & 1) == 1;
            bool frequencyRampingState0 = ((bytes[(int)ProcessStatusResponseByte.ByteOne] >> 5) & 1) == 1;
            return regModeState1IsTuning && frequencyRampingState0 && !tunedState1;
        }

        // Virtual, so a derived device can drive the HALO indicator from something other than the
        // feature flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        #endregion MainForm

        #region ToolForms

        // Returns the standard tool forms in the order they should appear. Six are always present,
        // Statistics and FastDAQ are added only when their features are set, and AutoRun is always
        // last, so the list holds seven to nine forms.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> toolForms = new List<ElvoZo>();
            toolForms.Add(GetAEBusCmdForm());
            toolForms.Add(GetAEBusLogForm());
            toolForms.Add(GetConfigurationForm());
            toolForms.Add(GetLoggingForm());
            toolForms.Add(GetSmithChartForm());
            toolForms.Add(GetMonitorForm());

            if (Features.Statistics)
            {
                toolForms.Add(GetStatisticsForm());
            }

            if (Features.FastDAQ)
            {
                toolForms.Add(GetFastDAQForm());
            }

            toolForms.Add(GetAutoRunForm());

            return toolForms;
        }

        // Each tuple holds a label, the callback to run, and two images. Restore Factory Defaults
        // passes null for both images.
        public override List<Tuple<string, Func<int>, Image, Image>>
            GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults",
                    RestoreFactoryDefaults, null, null),
            };
        }

        // The seven advanced tool forms are added unconditionally and in this fixed order, with no
        // Features checks.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetConfigFileEditorForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()
            };
        }

        // The single advanced command runs Reset and uses Resources.Reset for both of its images.
        public override List<Tuple<string, Func<int>, Image, Image>>
            GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>
            {
                new Tuple<string, Func<int>, Image, Image>("Reset",
                    Reset, Resources.Reset, Resources.Reset),
            };
        }

        // A new AEBusLogForm bound to this device is created on every call, so repeated calls
        // never return the same form instance.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        // Like GetAEBusLogForm, this builds a new AEBusCmdForm for this device each time it is
        // called.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        #endregion

    }
}
