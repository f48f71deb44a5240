/*
 * Builds the indicator panels, basic view and configuration tabs for this device class from its
 * feature flags and live status snapshot. Each indicator gets a delegate that, when invoked, reads
 * one bit from the ProcessStatus or ControlLoopStatus snapshot byte array, so the LEDs follow
 * whichever snapshot is current rather than a value captured at build time. When dual pulsing is
 * enabled, single indicators become paired ones whose second delegate reads a matching bit from
 * byte 2 of the process status. GetConfigurationForm assembles tabs from the Get...TabControl
 * factories, and the Frequency tab nests sub-tabs whose Basic page comes from
 * GetBasicFrequencySubTab. Every factory call builds new controls bound to this device.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;

using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Lib;
using VFP.Forms.SmithChart;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using System.Numerics;

namespace VFP.Devices
{
    partial class Device_7434684_A00 : AEDevice,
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
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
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
        IDCSectionFPGA,
        IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        ILogging,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLogDualPulsing,
        ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {
        #region Forms

        // Returns a dual-pulsing or standard basic view. Both carry the same RF, interlock, fault
        // and warning indicators and differ only in Out Of Setpoint. The fourth AddIndicator
        // argument is true only for Faults and Warnings, and dual indicators pass 1000 where
        // single ones pass 200.
        public virtual Control GetBasicViewControl()
        {
            if (Features.DualPulsing)
            {
                BasicViewDualPulsingControl ctrl = new BasicViewDualPulsingControl(this);
                ctrl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                ctrl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                ctrl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                ctrl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                // The paired Out Of Setpoint reads byte 0 bit 7 for its first source and byte 2
                // bit 6 for its second, matching the pairing used by the Dual Pulsing indicator
                // box.
                ctrl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                return ctrl;
            }
            else
            {
                BasicViewStandardControl ctrl = new BasicViewStandardControl(this);
                ctrl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
                ctrl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
                ctrl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
                ctrl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
                ctrl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                return ctrl;
            }
        }
        // Returns the boxes in a fixed sequence: RF Status, Operation Status, Enabled Features,
        // then Dual Pulsing if that feature is on, then Limits in AE mode. With dual pulsing, Out
        // Of Setpoint and the tuning indicators are left out of Operation Status and rebuilt as
        // dual indicators in the Dual Pulsing box, so each appears once.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indList = new List<UserControl>();

            IndicatorBoxBaseControl statusBox = new IndicatorBoxBaseControl("RF Status");
            statusBox.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            statusBox.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            indList.Add(statusBox);
            
            IndicatorBoxBaseControl statBox = new IndicatorBoxBaseControl("Operation Status");
            statBox.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            statBox.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // CEX Locked (byte 3 bit 7) sits next to CEX Enabled in the features box (byte 3 bit
            // 4); both are added only when the CEX feature is present.
            if (Features.CEX)
                statBox.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);
            if (!Features.DualPulsing)
            {
                statBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                if (Features.Tuning)
                {
                    // Tuning uses the combined GetTuningIndicatorOn result rather than a single
                    // bit, while Tuned reads byte 0 bit 0 directly.
                    statBox.AddIndicator("Tuning ", LEDColor.Green, () => GetTuningIndicatorOn(), false, 200);
                    statBox.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            // Protection Limit is added whatever the feature flags are, reading byte 2 bit 5.
            statBox.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            indList.Add(statBox);
            
            IndicatorBoxBaseControl funcBox = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                funcBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            if (Features.CEX)
                funcBox.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            // Tuning Enabled needs tuning and no dual pulsing; in the dual case the same bit (byte
            // 1 bit 4) is shown as the first half of a dual indicator further down.
            if (!Features.DualPulsing && Features.Tuning)
                funcBox.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            if (Features.ArcManagement)
                funcBox.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            // HALO reads the feature flag instead of the snapshot, so this LED stays fixed for the
            // life of the device object.
            funcBox.AddIndicator("HALO", LEDColor.Green, () => GetHALOEnabledIndicatorOn(), false, 200);
            funcBox.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            indList.Add(funcBox);

            if (Features.DualPulsing)
            {
                IndicatorBoxDualPulsingControl dpFuncBox = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                // Each pair reads a byte 0 or byte 1 bit for the first source and a byte 2 bit for
                // the second, e.g. Tuned uses byte 0 bit 0 and byte 2 bit 0.
                dpFuncBox.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                if (Features.Tuning)
                {
                    dpFuncBox.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    // The second Tuning source comes from GetTuningState0IndicatorOn, which takes
                    // its bits from byte 2.
                    dpFuncBox.AddDualIndicator("Tuning ", LEDColor.Green, () => GetTuningIndicatorOn(), () => GetTuningState0IndicatorOn(), false, 1000);
                    dpFuncBox.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                indList.Add(dpFuncBox);
            }

            // The limits box is added only in ALTEVEL mode; other modes never see the control loop
            // limit bits.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // These indicators read the ControlLoopStatus snapshot instead of ProcessStatus:
                // bits 0, 2, 4 and 6 of byte 0, then bits 2 and 4 of byte 1.
                IndicatorBoxBaseControl limitsBox = new IndicatorBoxBaseControl("Limits");
                limitsBox.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 0), false, 200);
                limitsBox.AddIndicator("Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 2), false, 200);
                limitsBox.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 4), false, 200);
                limitsBox.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 6), false, 200);
                limitsBox.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 2), false, 200);
                limitsBox.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 4), false, 200);
                indList.Add(limitsBox);
            }

            return indList;
        }

        // Reads one bit from the ProcessStatus snapshot and returns false when GetSnapshotValue
        // reports no value. For example, if val[3] is 0x60, bit 5 gives (0x60 >> 5) & 1 = 1, so
        // true, and bit 7 gives 0, so false. valByte must lie within the array; callers in this
        // class pass bytes 0 to 3, so the snapshot needs at least four bytes.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out val))
                return false;
            return ((val[valByte] >> valBit) & 0x01) == 1;
        }

        // Same bit extraction as GetProcessStatusBitValue, applied to the ControlLoopStatus
        // snapshot; only the Limits box calls it here, using bytes 0 and 1.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] val;
            if (!GetSnapshotValue(SnapshotVars.ControlLoopStatus, out val))
                return false;
            return ((val[valByte] >> valBit) & 0x01) == 1;
        }

        // Indexes Snapshot directly instead of going through GetSnapshotValue. It is true when
        // byte 1 bit 4 and byte 0 bit 5 are set and byte 0 bit 0 is clear. Example: byte 0 = 0x20
        // and byte 1 = 0x10 give manual true, requested true and running false, so true. Byte 0 =
        // 0x21 sets running and returns false.
        protected virtual bool GetTuningIndicatorOn()
        {
            var pStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool manual = ((pStatus[1] >> 4) & 0x01) == 1;
            bool running = ((pStatus[0]) & 0x01) == 1;
            bool requested = ((pStatus[0] >> 5) & 0x01) == 1;
            return manual & requested & !running;
        }

        // Same rule as GetTuningIndicatorOn, but manual and running come from byte 2 (bit 7 and
        // bit 0), the bits the dual Tuning Enabled and Tuned indicators use as their second
        // source. Requested still comes from byte 0 bit 5. Example: byte 0 = 0x20 and byte 2 =
        // 0x80 give true, while byte 2 = 0x81 gives false.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            var pStatus = Snapshot[SnapshotVars.ProcessStatus];
            bool manual = ((pStatus[2] >> 7) & 0x01) == 1;
            bool running = ((pStatus[2]) & 0x01) == 1;
            bool requested = ((pStatus[0] >> 5) & 0x01) == 1;
            return manual & requested & !running;
        }

        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Each call builds a new form bound to this device; the same holds for the command form
        // below.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Adds tabs in a fixed call sequence. Conditional tabs (Arc Management, CEX, Pulsing, Dual
        // Level Pulsing, IMD) are skipped without changing the relative order of the rest. The
        // third AddTab argument is false for Arc Management, Pulsing, Frequency and PIN and true
        // for all other tabs.
        protected override ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();
            form.AddTab("Serial Port", GetSerialPortTabControl(), true);
            form.AddTab("Network", GetNetworkTabControl(), true);
            form.AddTab("Watchdog", GetWatchDogTabControl(), true);
            // The Power Limits tab uses the correction-coefficient variant of the limits control,
            // in line with the IPowerLimitsCorrectionCoeff interface this class implements.
            form.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            form.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.ArcManagement)
                form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX)
                form.AddTab("CEX", GetCexTabControl(), true);
            if (Features.Pulsing)
                form.AddTab("Pulsing", GetPulsingTabControl(), false);
            if (Features.DualPulsing)
                form.AddTab("Dual Level Pulsing", GetDualLevelPulsingTabControl(), true);
            // Frequency is added for every feature set; only its sub-tabs depend on the tuning
            // flags.
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl(), true);
            form.AddTab("User Card", GetUserCardTabControl(), true);
            form.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);
            form.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            form.AddTab("Control Loop Gain", GetControlLoopGainTabControl(), true);
            if (Features.IMD)
                form.AddTab("IMD", GetIMDTabControl(), true);
            form.AddTab("PIN", GetPINTabControl(), false);
            return form;
        }

        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        protected override Control GetPowerLimitsTabControl()
        {
            // Overrides the base tab with the correction-coefficient control, which takes this
            // device as its data source.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetAutoStabilityTabControl()
        {
            // Returns the extended auto stability control, matching the IAutoStabilityExtended
            // interface this class implements.
            return new AutoStabilityExtendedControl(this);
        }   

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        // Basic is always present. Advanced needs the Tuning feature, and Fast Ignition and Model
        // Based each need Tuning plus their own flag, so with Tuning off the result holds only
        // Basic.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subCtrl = new ConfigurationSubTabControl();
            subCtrl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            if (Features.Tuning)
            {
                subCtrl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                if (Features.FastIgnition)
                    subCtrl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), false);
                if (Features.TuningAlgorithm8)
                    subCtrl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
            }
            return subCtrl;
        }
        

        // Both branches place a FrequencyBasicAndMemoryModeMultiLevelPulsingControl with State 1.
        // The dual branch adds a second instance with State 0 after it, so the two pulse states
        // sit side by side at half width. The tuning and gamma threshold controls follow only when
        // the Tuning feature is on.
        protected override Control GetBasicFrequencySubTab()
        {
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase flow = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flow.Flow = FlowDirection.LeftToRight;
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl c1 = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
                // State is set right after construction and before the control is added, so each
                // instance is tied to one pulse state. The State 1 control is added first and
                // shows on the left in this left-to-right flow.
                c1.State = 1;
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl c0 = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
                c0.State = 0;
                flow.AddControl(c1, WidthAdjust.HalfWidth);
                flow.AddControl(c0, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    TuningParametersDualLevelPulsingControl c2 = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(c2, WidthAdjust.HalfWidth);
                    GammaThresholdModeMultiLevelPulsingControl c3 = new GammaThresholdModeMultiLevelPulsingControl(this);
                    flow.AddControl(c3, WidthAdjust.HalfWidth);
                }
                return flow;
            }
            else
            {
                ConfigurationPageFlowLayout flow = new ConfigurationPageFlowLayout();
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl c1 = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
                c1.State = 1;
                flow.AddControl(c1, WidthAdjust.HalfWidth);
                if (Features.Tuning)
                {
                    // The flow direction is switched to left-to-right only when tuning controls
                    // follow. AddFlowBreakDummy then puts the two half-width tuning controls on a
                    // new row below the basic frequency control.
                    flow.FlowDirection = FlowDirection.LeftToRight;
                    flow.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl c2 = new TuningParametersDualLevelPulsingControl(this);
                    flow.AddControl(c2, WidthAdjust.HalfWidth);
                    GammaThresholdModeMultiLevelPulsingControl c3 = new GammaThresholdModeMultiLevelPulsingControl(this);
                    flow.AddControl(c3, WidthAdjust.HalfWidth);
                }
                return flow;
            }
        }
        #endregion Forms
    }
}
