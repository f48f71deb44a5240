/*
 * Builds this device's user interface: the main window, the basic view, the status indicator
 * boxes, and the lists of tool forms and commands. GetMainForm assembles a
 * StandardLayoutMainVFPForm from a power control, the boxes from GetIndicatorBoxes, readout and
 * input controls, a tabbed device-info panel and the view from GetBasicViewControl. Most status
 * LEDs are delegates that read one bit of the ProcessStatus or ControlLoopStatus snapshot each
 * time they are evaluated, so the indicators hold no status state of their own. Which controls,
 * indicators, tabs and forms appear is chosen when each piece is built, from Features flags,
 * AppStatus.VFP_MODE and the PIN. The form getters shown construct a new form on each call, and
 * the configuration form is composed from one getter per tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.UserCard;
using VFP.Properties;

namespace VFP.Devices
{
    internal partial class Device_7434672_A00 : AEDevice,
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
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPSyncInMultiplier,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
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
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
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
        IBoostIPEMThermistor,
        IHalfBridgeMasterSlave,
        IAuxControlThermistor,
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
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        // Assembles the main window by passing this device to each control's constructor as its
        // data source. The controls then go into the power, left, center and right panels and the
        // basic view. The left panel gets every box from GetIndicatorBoxes, so indicator changes
        // belong in that method rather than here.
        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm ret = new StandardLayoutMainVFPForm(this);

            //Add Power ON/OFF Control
            PowerOnOffUserControl powerOnOffControl = new PowerOnOffUserControl(this);
            ret.SetPowerPanelControl(powerOnOffControl);


            //Add Indicators
            foreach (UserControl uc in GetIndicatorBoxes())
            {
                // Boxes are added to the left panel one at a time, in the order GetIndicatorBoxes
                // puts them in its list.
                ret.AddLeftPanelControl(uc);
            }


            //Add Frequency Readout Control.
            FrequencyReadoutSingleDualPulsingControl frequencyReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            // These center-panel readouts leave State unset, unlike the State 0 copies built
            // further down from the same control types.
            ret.AddCenterPanelControl(frequencyReadoutControl, WidthAdjust.FullWidth);

            //Add Power Readout Control.
            PowerReadoutSingleDualPulsingControl powerReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
            ret.AddCenterPanelControl(powerReadoutControl, WidthAdjust.FullWidth);

            //Control Mode
            ControlModeUserControl controlModeControl = new ControlModeUserControl(this);
            ret.AddCenterPanelControl(controlModeControl, WidthAdjust.HalfWidth);

            //Regulation Mode
            RegulationModeUserControl regulationModeControl = new RegulationModeUserControl(this);
            ret.AddCenterPanelControl(regulationModeControl, WidthAdjust.HalfWidth);

            //Setpoint
            SetpointUserControl setpointInputControl = new SetpointUserControl(this);
            ret.AddCenterPanelControl(setpointInputControl, WidthAdjust.FullWidth);

            //External Readback
            ExternalReadbackBiasControl externalReadbackControl = new ExternalReadbackBiasControl(this);
            ret.AddCenterPanelControl(externalReadbackControl, WidthAdjust.FullWidth);

            //Device Info
            DeviceInfoBaseControl deviceInfoControl = new DeviceInfoBaseControl();
            UnitInfoControl unitInfoControl = new UnitInfoControl(this);
            // Info is always the first device-info tab and Status and Faults always follow.
            // Statistics is inserted between Info and Status only when VFP_MODE is VFPMode.AE, so
            // this control has three or four tabs.
            deviceInfoControl.AddTab("Info", unitInfoControl, false);
            // The Statistics tab exists only in ALTEVEL mode, so the tab order differs between
            // modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl statisticsControl = new FenneRoControl(this);
                deviceInfoControl.AddTab("Statistics", statisticsControl, false);
            }
            ProcessStatusControl processStatusControl = new ProcessStatusControl(this);
            deviceInfoControl.AddTab("Status", processStatusControl, false);
            FaultsWarningsControl faultsControl = new FaultsWarningsControl(this);
            deviceInfoControl.AddTab("Faults", faultsControl, false);

            // The whole device-info control becomes one "Unit Info" tab inside a right-aligned
            // sub-tab control, which may also get a "State 0" tab. That sub-tab control fills the
            // right panel.
            MainFormSubTabControl tabControl = new MainFormSubTabControl();
            tabControl.Alignment = TabAlignment.Right;
            tabControl.AddTab("Unit Info", deviceInfoControl, false);

            //Add State 0 Tabs
            if (Features.DualPulsing)
            {
                // In dual-pulsing builds a second set of frequency, power, regulation-mode and
                // setpoint controls is built with State = 0 and stacked right to left. These are
                // distinct instances from the center-panel controls, and only regulation mode is
                // half width here.
                MainFormFlowLayout flowLayout = new MainFormFlowLayout();
                flowLayout.FlowDirection = FlowDirection.RightToLeft;
                FrequencyReadoutSingleDualPulsingControl frequency = new FrequencyReadoutSingleDualPulsingControl(this);
                frequency.State = 0;
                flowLayout.AddControl(frequency, WidthAdjust.FullWidth);
                PowerReadoutSingleDualPulsingControl power = new PowerReadoutSingleDualPulsingControl(this);
                power.State = 0;
                flowLayout.AddControl(power, WidthAdjust.FullWidth);
                RegulationModeDualPulsingControl regulationMode = new RegulationModeDualPulsingControl(this);
                regulationMode.State = 0;
                flowLayout.AddControl(regulationMode, WidthAdjust.HalfWidth);
                SetpointDualLevelPulsingControl setpoint = new SetpointDualLevelPulsingControl(this);
                setpoint.State = 0;
                flowLayout.AddControl(setpoint, WidthAdjust.FullWidth);
                tabControl.AddTab("State 0", flowLayout, false);
            }

            ret.AddRightPanelControl(tabControl, WidthAdjust.FullWidth);

            //Add Basic View
            ret.AddBasicViewControl(GetBasicViewControl());

            return ret;
        }

        // Public and virtual, so a derived device can supply a different basic view.
        // Features.DualPulsing picks the dual-pulsing or the standard control. Both views get the
        // same RF Status, Interlock Status, Faults and Warnings bits as the left-panel boxes and
        // differ only in how Out Of Setpoint is shown.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl basicViewControl = new BasicViewDualPulsingControl(this);
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // Out Of Setpoint pairs two delegates: byte 0 bit 7, as in the standard view, and
                // byte 2 bit 6. This is the same pair the Dual Pulsing box in GetIndicatorBoxes
                // uses, and like it passes 1000 where the single indicators pass 200.
                basicViewControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 7); }, delegate () { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicViewControl;
            }
            else
            {
                BasicViewStandardControl basicViewControl = new BasicViewStandardControl(this);
                basicViewControl.AddIndicator("RF Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 5); }, false, 200);
                basicViewControl.AddIndicator("Interlock Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 7); }, false, 200);
                basicViewControl.AddIndicator("Faults", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 5); }, true, 200);
                basicViewControl.AddIndicator("Warnings", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 6); }, true, 200);
                // Without dual pulsing, Out Of Setpoint is a single indicator on ProcessStatus
                // byte 0 bit 7 only.
                basicViewControl.AddIndicator("Out Of Setpoint", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 7); }, false, 200);
                return basicViewControl;
            }
        }

        // Returns the left-panel boxes in this order: RF Status, Operation Status and Enabled
        // Features, then Dual Pulsing when Features.DualPulsing is set and Limits when VFP_MODE is
        // VFPMode.AE. The list therefore holds three to five boxes. Only delegates are registered,
        // so no snapshot value is read while building; bits are read when a box evaluates its
        // delegates.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> ret = new List<UserControl>();

            //RF Status
            IndicatorBoxBaseControl rfStatus = new IndicatorBoxBaseControl("RF Status");
            // RF Status is ProcessStatus byte 0 bit 5, the same bit GetTuningIndicatorOn treats as
            // power on. Interlock Status is byte 1 bit 7.
            rfStatus.AddIndicator("RF Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 5); }, false, 200);
            rfStatus.AddIndicator("Interlock Status", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 7); }, false, 200);
            ret.Add(rfStatus);


            //Operation Status
            IndicatorBoxBaseControl operationStatus = new IndicatorBoxBaseControl("Operation Status");
            operationStatus.AddIndicator("Faults", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 5); }, true, 200);
            operationStatus.AddIndicator("Warnings", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(3, 6); }, true, 200);
            // CEX Locked (byte 3 bit 7) appears only with Features.CEX. The Enabled Features box
            // checks the same flag before adding CEX Enabled on byte 3 bit 4.
            if (Features.CEX)
            {
                operationStatus.AddIndicator("CEX Locked", LEDColor.Green, delegate () { return GetProcessStatusBitValue(3, 7); }, false, 200);
            }
            // In dual-pulsing builds these single indicators are left out. The Dual Pulsing box
            // below shows the same bits instead, each paired with a byte 2 bit.
            if (!Features.DualPulsing)
            {
                operationStatus.AddIndicator("Out Of Setpoint", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 7); }, false, 200);
                if (Features.Tuning)
                {
                    // Tuning is computed by GetTuningIndicatorOn from three bits rather than read
                    // from one; Tuned is byte 0 bit 0.
                    operationStatus.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    operationStatus.AddIndicator("Tuned", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }
            // Protection Limit, byte 2 bit 5, is added in every build regardless of feature flags.
            operationStatus.AddIndicator("Protection Limit", LEDColor.Orange, delegate () { return GetProcessStatusBitValue(2, 5); }, false, 200);
            ret.Add(operationStatus);

            IndicatorBoxBaseControl enabled = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                enabled.AddIndicator("Pulsing Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                enabled.AddIndicator("CEX Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            if (!Features.DualPulsing && Features.Tuning)
            {
                enabled.AddIndicator("Tuning Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 4); }, false, 200);
            }
            if (Features.ArcManagement)
            {
                enabled.AddIndicator("Arc Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 6); }, false, 200);
            }
            // HALO follows Features.HALO through GetHALOEnabledIndicatorOn rather than any
            // snapshot bit, so it changes only if that feature flag does.
            enabled.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            enabled.AddIndicator("Recipe Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 3); }, false, 200);
            ret.Add(enabled);

            //Add State 0 Indicators
            if (Features.DualPulsing)
            {
                // Each dual indicator pairs a main bit with a byte 2 bit: Out Of Setpoint pairs
                // 0.7 with 2.6, Tuning Enabled pairs 1.4 with 2.7, and Tuned pairs 0.0 with 2.0.
                // GetTuningState0IndicatorOn reads the same byte 2 bits 7 and 0.
                IndicatorBoxDualPulsingControl operationStatusDualLevelPulsing = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                operationStatusDualLevelPulsing.AddDualIndicator("Out Of Setpoint", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 7); }, delegate () { return GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    operationStatusDualLevelPulsing.AddDualIndicator("Tuning Enabled", LEDColor.Green, delegate () { return GetProcessStatusBitValue(1, 4); }, delegate () { return GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // Both tuning delegates also require byte 0 bit 5. Each one lights only while
                    // that bit is set, its tuner bit is set and its tuned bit is clear.
                    operationStatusDualLevelPulsing.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    operationStatusDualLevelPulsing.AddDualIndicator("Tuned", LEDColor.Green, delegate () { return GetProcessStatusBitValue(0, 0); }, delegate () { return GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                ret.Add(operationStatusDualLevelPulsing);
            }

            // The control-loop limit box, like the Statistics tab, is built only in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // The Limits box reads ControlLoopStatus, not ProcessStatus: byte 0 bits 1, 3 and
                // 5, and byte 1 bits 3 and 7.
                IndicatorBoxBaseControl limits = new IndicatorBoxBaseControl("Limits");
                limits.AddIndicator("Dissipation Limit", LEDColor.Orange, delegate () { return GetControlLoopStatusBitValue(0, 1); }, false, 200);
                limits.AddIndicator("PA Current Limit", LEDColor.Orange, delegate () { return GetControlLoopStatusBitValue(0, 3); }, false, 200);
                limits.AddIndicator("Reflected Limit", LEDColor.Orange, delegate () { return GetControlLoopStatusBitValue(0, 5); }, false, 200);
                limits.AddIndicator("Phantom Limit", LEDColor.Orange, delegate () { return GetControlLoopStatusBitValue(1, 3); }, false, 200);
                limits.AddIndicator("Exciter Current Limit", LEDColor.Orange, delegate () { return GetControlLoopStatusBitValue(1, 7); }, false, 200);

                ret.Add(limits);
            }

            return ret;
        }

        // Returns false when GetSnapshotValue reports no ProcessStatus value, because && then
        // skips the bit test. Otherwise it shifts the chosen byte right by valBit and tests the
        // low bit. Example: with b[3] = 0x60, bit 5 gives 0x60 >> 5 = 0x03 and & 1 = 1, so Faults
        // is on; bit 6 gives 0x01, so Warnings is on too. valByte must index into the returned
        // array or the lookup throws, and valBit only makes sense from 0 to 7.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] b;
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out b) && ((b[valByte] >> valBit) & 0x01) == 0x01;
        }

        // Same shift-and-mask test as GetProcessStatusBitValue, but on the ControlLoopStatus
        // snapshot, and also false when no value is available. In this file it is called by the
        // Limits box.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] b;
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out b) && ((b[valByte] >> valBit) & 0x01) == 0x01;
        }

        // On when the tuner bit (byte 1 bit 4, the bit Tuning Enabled shows) and the power bit
        // (byte 0 bit 5) are set while Tuned (byte 0 bit 0) is clear. Example: byte 0 = 0x20 and
        // byte 1 = 0x10 give true. Byte 0 = 0x21 also sets Tuned and gives false.
        protected virtual bool GetTuningIndicatorOn()
        {
            var processStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool frequencyTunerStatus = ((processStatus[1] >> 4) & 0x01) == 0x01;
            bool tuned = (processStatus[0] & 0x01) == 0x01;
            bool powerOn = ((processStatus[0] >> 5) & 0x01) == 0x01;

            return (frequencyTunerStatus && powerOn && !tuned);
        }

        // Same rule as GetTuningIndicatorOn, using byte 2 bit 7 as the tuner bit and byte 2 bit 0
        // as the tuned bit, still gated by byte 0 bit 5. Example: byte 0 = 0x20 with byte 2 = 0x80
        // gives true, and byte 2 = 0x81 gives false.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            var processStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool frequencyTunerState0Status = ((processStatus[2] >> 7) & 0x01) == 0x01;
            bool state0Tuned = (processStatus[2] & 0x01) == 0x01;
            bool powerOn = ((processStatus[0] >> 5) & 0x01) == 0x01;

            return (frequencyTunerState0Status && powerOn && !state0Tuned);
        }

        // Virtual, so a derived device can base the HALO indicator on something other than the
        // feature flag.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Returns the standard tool forms in a fixed order. Statistics and FastDAQ are included
        // only when their Features flags are set, so the list holds seven to nine forms, with
        // AutoRun always last.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> ret = new List<ElvoZo>();
            ret.Add(GetAEBusCmdForm());
            ret.Add(GetAEBusLogForm());
            ret.Add(GetConfigurationForm());
            ret.Add(GetLoggingForm());
            ret.Add(GetSmithChartForm());
            ret.Add(GetMonitorForm());
            if (Features.Statistics)
            {
                ret.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                ret.Add(GetFastDAQForm());
            }
            ret.Add(GetAutoRunForm());
            return ret;
        }

        // Each command is a tuple of a label, the Func<int> to run and two images. Restore Factory
        // Defaults passes null for both images, while Reset in GetAdvancedCommands passes
        // Resources.Reset for both.
        public override List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Restore Factory Defaults", RestoreFactoryDefaults, null, null)
            };
        }

        // Unlike the standard list, every advanced form is included unconditionally, seven in all,
        // in this order.
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            return new List<ElvoZo>()
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetTuningLogForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()
            };
        }

        public override List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>()
            {
                new Tuple<string, Func<int>, Image, Image>("Reset", Reset, Resources.Reset, Resources.Reset)
            };
        }

        // Each call constructs a new log form bound to this device; GetAEBusCmdForm does the same
        // for the command form.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Builds the configuration form from one getter per tab, so a single tab can be replaced
        // without touching the others. Tabs are added in this order. Arc Management, CEX and
        // Pulsing depend on Features flags, and Dual Pulsing depends on the PIN. The third AddTab
        // argument is false for Arc Management, Pulsing, Frequency and PIN, and true for the rest.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm ret = new ConfigurationForm();
            ret.AddTab("Serial Port", GetSerialPortTabControl(), true);
            ret.AddTab("Network", GetNetworkTabControl(), true);
            ret.AddTab("Watchdog", GetWatchDogTabControl(), true);
            ret.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            ret.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            ret.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
            {
                ret.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                ret.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                ret.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // Unlike the rest of this file, the Dual Pulsing tab is chosen by character 14 of PIN
            // being '2' rather than by Features.DualPulsing. PIN needs at least 15 characters for
            // this index.
            if (PIN[14] == '2')
            {
                ret.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            ret.AddTab("Frequency", GetFrequencyTabControl(), false);
            ret.AddTab("Recipe", GetRecipeTabControl(), true);
            ret.AddTab("User Card", GetUserCardTabControl(), true);
            ret.AddTab("PIN", GetPINTabControl(), false);
            ret.AddTab("General", GetGeneralTabControl(), true);
            return ret;
        }

        protected override Control GetSerialPortTabControl()
        {
            // With Features.MicroUSB the USB variant is returned in place of SerialPortControl.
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

        // Uses the memory-mode variant of the power limits control, matching
        // IPowerLimitsCorrectionCoeffUserMemoryMode in this class's interface list.
        protected override Control GetPowerLimitsTabControl()
        {
            return new PowerLimitsCorrectionCoeffUserMemoryModeControl(this);
        }
    }
}
