/*
 * Builds the user interface pieces for this device: groups of indicator LEDs, the configuration
 * dialog with its tabs and sub-tabs, the technical form, and the AE bus log and command forms.
 * Each LED is given a callback that reads one bit from the ProcessStatus or ControlLoopStatus
 * snapshot, so its state is worked out whenever the callback runs, not when the box is built.
 * Feature flags (CEX, Tuning, Pulsing, ArcManagement, HALO, UserCard, MicroUSB) and the AE value
 * of AppStatus.VFP_MODE decide which indicators, tabs and panels are created. Most panel controls
 * are constructed with this device instance as their argument.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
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
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7436040_A00 : AEDevice,
        IMLPMainControlGroup,
        IMLPStateCount,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMLP,
        ISetpointMLP,
        IPowerReadoutMLP,
        IFrequencyReadoutMLP,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IMLPDevice,
         IFrequencyBasicMLP,
         ITuningParametersMLP,
         ITuningStartModeMLP,
         IFrequencySkipMLP,
         IFrequencyTuningMaskTimeMultiLevelPulsing,
         IModelBasedMLPDirection,
         IModelBasedMLP,
         IModelBasedMultiLevelPulsingAE,
         IPulsingParametersMLP,
         IPulseMeasurementDelaysMLP,
         IMeasuredPulseStateDurationControl,
         IPowerEdgeParametersMLP,
         IFrequencyEdgeRampingMLP,
         IRAIEParameters,
         IPowerLimitsCorrectionCoeff,
         IPowerLimits,
         IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing,
         IArcStatus,
         ISerialPort,
         INetwork,
         IUserReadbackFilterConfig,
         IUserCardLowScale,
         IUserCardConfiguration,
         ICexControl,
         IRealTimeClock,
         IReflectedPowerTimer,
         IWatchdog,
         IIMDControl,
        IPINReadOnly,
         IExtendedPINReadOnly,
         ITemporaryPINEdit,
         IPINEdit,
         IExtendedTemporaryPINEdit,
         IExtendedPINEdit,
         IPerformanceMonitorStatistics,
         IFanOperation4,
         IFanSpeed4SingleCommand,
         IFanSmokeDetector2,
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
        IRegisterEditor32BitMLP,
        IZynqRegisterSection,
         IThermistorDCRFColdplateHeatedAmbientDualInverter,
         IThermistorDCRFColdplateHeatedAmbient,
         IAirFlowCFM,
         IThermistorDeltaTemperature,
         IThermistorResistanceCorrection,

        IEEPROMDigitalSignature,
         IEEPROM,
         IMLPLogging,
         ILogging,
        ISmithChartMLP,
        IStatisticsDisplay,
        IMonitorMLP,
        IMonitor,
          IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,

        ISweepLogWithPSync,
        ISweepLog,

        IFastDAQThresholdStateTriggersDebug,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IFastDAQThresholdStateTriggers,

        IResetStatistics,
        IConfigFile
    {


        // Returns RF Status, Operation Status and Enabled Features boxes, in that order, plus a
        // fourth Limits box in AE mode. Each indicator is a label, a colour and a parameterless
        // bool callback; no status is read while the boxes are built.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            var boxes = new List<UserControl>();

            var rfBox = new IndicatorBoxBaseControl("RF Status");

            // RF Status reads byte 0 bit 5. For example, byte 0 = 0x20 gives (0x20 >> 5) & 1 = 1,
            // so the LED is on.
            rfBox.AddIndicator("RF Status", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(0, 5); });

            rfBox.AddIndicator("Interlock Status", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(1, 7); });

            boxes.Add(rfBox);

            var operationBox = new IndicatorBoxBaseControl("Operation Status");

            // Faults and Warnings are the only indicators given the extra true argument. They read
            // bits 5 and 6 of byte 3.
            operationBox.AddIndicator("Faults", LEDColor.Orange, () =>
            { return GetProcessStatusBitValue(3, 5); }, true);

            operationBox.AddIndicator("Warnings", LEDColor.Orange, () =>
            { return GetProcessStatusBitValue(3, 6); }, true);

            // Operation Status holds five LEDs without CEX or Tuning. CEX adds one and Tuning adds
            // two, so the box holds at most eight.
            if (Features.CEX)
            {
                operationBox.AddIndicator("CEX Locked", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(3, 7); });
            }

            operationBox.AddIndicator("Out Of Setpoint", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(0, 7); });

            if (Features.Tuning)
            {
                // The Tuning LED combines three bits in GetTuningIndicatorOn. Tuned reads byte 0
                // bit 0, the same bit that method treats as failToTune, so the two LEDs are never
                // on together.
                operationBox.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn);

                operationBox.AddIndicator("Tuned", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(0, 0); });
            }

            operationBox.AddIndicator("Recipe Active", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(0, 2); });

            operationBox.AddIndicator("Protection Limit", LEDColor.Orange, () =>
            { return GetProcessStatusBitValue(2, 5); });

            boxes.Add(operationBox);

            // Setpoint Ramping, HALO and Recipe Enabled are always added. Pulsing, CEX, Tuning and
            // Arc each add one more LED when their feature is present, so the box holds three to
            // seven LEDs.
            var enabledBox = new IndicatorBoxBaseControl("Enabled Features");

            if (Features.Pulsing)
            {
                enabledBox.AddIndicator("Pulsing Enabled", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(1, 5); });
            }

            if (Features.CEX)
            {
                enabledBox.AddIndicator("CEX Enabled", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(3, 4); });
            }

            if (Features.Tuning)
            {
                enabledBox.AddIndicator("Tuning Enabled", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(1, 4); });
            }

            enabledBox.AddIndicator("Setpoint Ramping", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(0, 1); });

            if (Features.ArcManagement)
            {
                enabledBox.AddIndicator("Arc Enabled", LEDColor.Green, () =>
                { return GetProcessStatusBitValue(1, 6); });
            }

            // HALO is not taken from the snapshot. Its callback returns Features.HALO rather than
            // a status bit.
            enabledBox.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn);

            enabledBox.AddIndicator("Recipe Enabled", LEDColor.Green, () =>
            { return GetProcessStatusBitValue(0, 3); });

            boxes.Add(enabledBox);

            // The Limits box is created only when VFP_MODE is AE. It reads the even bits 0, 2, 4
            // and 6 of ControlLoopStatus byte 0 and bits 0, 2 and 4 of byte 1, so that snapshot
            // must hold at least two bytes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var limitsBox = new IndicatorBoxBaseControl("Limits");

                limitsBox.AddIndicator("Dissipation Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(0, 0); });

                limitsBox.AddIndicator("Current Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(0, 2); });

                limitsBox.AddIndicator("Reflected Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(0, 4); });

                limitsBox.AddIndicator("Avg Reflected Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(0, 6); });

                limitsBox.AddIndicator("Avg Delivered Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(1, 0); });

                limitsBox.AddIndicator("Phantom Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(1, 2); });

                limitsBox.AddIndicator("Avg Phantom Limit", LEDColor.Orange, () =>
                { return GetControlLoopStatusBitValue(1, 4); });

                boxes.Add(limitsBox);
            }

            return boxes;
        }

        // Returns bit valBit (0 = least significant) of byte valByte from the ProcessStatus
        // snapshot, or false when GetSnapshotValue reports no value. Example: value[3] = 0x60 with
        // valBit 5 gives 0x60 >> 5 = 3, and 3 & 1 = 1, so the result is true. With valBit 7 the
        // shift gives 0, so the result is false. valByte must lie inside the array; callers here
        // use bytes 0 to 3.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] value;
            if (GetSnapshotValue(SnapshotVars.ProcessStatus, out value))
            {
                return ((value[valByte] >> valBit) & 1) == 1;
            }

            return false;
        }

        // Uses the same shift-and-mask as GetProcessStatusBitValue, but reads the
        // ControlLoopStatus snapshot. It also falls back to false when no value is available. The
        // Limits box calls it with bytes 0 and 1.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] value;
            if (GetSnapshotValue(SnapshotVars.ControlLoopStatus, out value))
            {
                return ((value[valByte] >> valBit) & 1) == 1;
            }

            return false;
        }
 
        // The LED is on only when tuning is enabled (byte 1 bit 4), start-tuning is set (byte 0
        // bit 5) and failToTune (byte 0 bit 0) is clear. Unlike the bit helpers, this method
        // indexes Snapshot directly, so the ProcessStatus entry must be present and hold at least
        // two bytes.
        protected virtual bool GetTuningIndicatorOn()
        {
            byte[] processStatus = Snapshot[SnapshotVars.ProcessStatus];
         
            var tuningEnabled   = ((processStatus[1] >> 4) & 0x01) == 1;
            var failToTune      = ((processStatus[0] >> 0) & 0x01) == 1;
            var startTuning     = ((processStatus[0] >> 5) & 0x01) == 1;

            // The non-short-circuit & evaluates all three bools. Example: byte 1 = 0x10 and byte 0
            // = 0x20 give true & true & !false = true. Byte 0 = 0x21 sets failToTune, which turns
            // the LED off.
            return tuningEnabled & startTuning & !failToTune;
        }
 

        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Supplies the AE bus log form, bound to this device, as an ElvoZo.
        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        // Supplies the AE bus command form, bound to this device, as an ElvoZo.
        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Six tabs are always added first. Then come Pulsing (only with the Pulsing feature),
        // Frequency, User Card (only with the UserCard feature), Reflected Power and PIN, for nine
        // to eleven tabs. The third AddTab argument is false for Pulsing, Frequency and PIN and
        // true for the rest.
        protected override ConfigurationForm GetConfigurationForm()
        {
            var configDialog = new ConfigurationMLPForm(this);

            configDialog.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configDialog.AddTab("Network", GetNetworkTabControl(), true);
            configDialog.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configDialog.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configDialog.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configDialog.AddTab("RTC", GetRTCTabControl(), true);
            if (Features.Pulsing)
            {
                configDialog.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            configDialog.AddTab("Frequency", GetFrequencyTabControl(), false);
            if (Features.UserCard)
            {
                configDialog.AddTab("User Card", GetUserCardTabControl(), true);
            }
            configDialog.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);
            configDialog.AddTab("PIN", GetPINTabControl(), false);
            return configDialog;
        }

        // Watchdog settings use a single control bound to this device.
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        // Picks the power limits panel by the character at index 8 of pin. '0' selects
        // PowerLimitsMinusExternalControl; any other character selects
        // PowerLimitsCorrectionCoeffControl. pin must hold at least nine characters, otherwise the
        // index throws.
        protected override Control GetPowerLimitsTabControl()
        {
            if (pin[8] == '0')
            {
                return new PowerLimitsMinusExternalControl(this);
            }
            else
            {
                return new PowerLimitsCorrectionCoeffControl(this);
            }
        }

        // Network settings use a single control bound to this device.
        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        // Basic is always present. Advanced and Model Based are added only with the Tuning
        // feature, so this tab has one or three sub-tabs.
        protected override Control GetFrequencyTabControl()
        {
            var frequencyTabControl = new ConfigurationMLPTabControl();
            frequencyTabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            if (Features.Tuning)
            {
                frequencyTabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                frequencyTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
            }

            return frequencyTabControl;
        }

        // Lays out FrequencyBasicMLPControl at natural width in a centred, undocked top-down
        // layout. With Tuning, TuningParametersMLPControl follows it at half width.
        protected override Control GetBasicFrequencySubTab()
        {
            ConfigurationMLPFlowLayout flowLayout = new ConfigurationMLPFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
                Dock = DockStyle.None,
                Alignment = PanelAlignment.Center
            };


            var frequencyBasic = new FrequencyBasicMLPControl(this);
            flowLayout.AddControl(frequencyBasic, WidthAdjust.None);

            if (Features.Tuning)
            {
                var frequencyTuningParameters = new TuningParametersMLPControl(this);
                flowLayout.AddControl(frequencyTuningParameters, WidthAdjust.HalfWidth);
            }

            return flowLayout;
        }

        // Stacks three half-width panels top-down: frequency skip, tuning mask time and tuning
        // start mode. No flag is checked here, since the caller already tests Tuning.
        protected override Control GetAdvancedFrequencySubTab()
        {
            ConfigurationMLPFlowLayout flowLayout = new ConfigurationMLPFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
                Dock = DockStyle.None,
                Alignment = PanelAlignment.Center
            };

            var frequencySkip = new FrequencySkipMLPControl(this);
            flowLayout.AddControl(frequencySkip, WidthAdjust.HalfWidth);

            var frequencyTuningMaskTimeMLP = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
            flowLayout.AddControl(frequencyTuningMaskTimeMLP, WidthAdjust.HalfWidth);

            var tuningStartMode = new TuningStartModeMLPControl(this);
            flowLayout.AddControl(tuningStartMode, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // The direction control is always present. The AE multi-level pulsing control is added
        // only in AE mode. The layout keeps its default settings, unlike the other frequency
        // sub-tabs.
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            var flowLayout = new ConfigurationMLPFlowLayout();
            var modelBasedDirection = new ModelBasedMLPDirectionControl(this);
            flowLayout.AddControl(modelBasedDirection, WidthAdjust.None);
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                var modelBasedMultiLevelPulsingAE = new ModelBasedMultiLevelPulsingAEControl(this);
                flowLayout.AddControl(modelBasedMultiLevelPulsingAE, WidthAdjust.None);
            }

            return flowLayout;
        }

        // Returns three sub-tabs: configuration, status and pulse shaping. The Status sub-tab is
        // the only one passed false. The configuration dialog adds this tab only with the Pulsing
        // feature.
        protected override Control GetPulsingTabControl()
        {
            var pulsingTabControl = new ConfigurationMLPTabControl();
            pulsingTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), true);
            pulsingTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            pulsingTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), true);

            return pulsingTabControl;
        }

        // Docks with Fill instead of the centred, undocked style used by the other sub-tabs.
        // Pulsing parameters are placed above pulse measurement delays, each at half width.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var flowLayout = new ConfigurationMLPFlowLayout
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown
            };

            var pulsingParameters = new PulsingParametersMLPControl(this);
            flowLayout.AddControl(pulsingParameters, WidthAdjust.HalfWidth);

            var pulseMeasurementDelays = new PulseMeasurementDelaysMLPControl(this);
            flowLayout.AddControl(pulseMeasurementDelays, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Shows only the measured pulse state durations, at half width in a centred, undocked
        // layout.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationMLPFlowLayout flowLayout = new ConfigurationMLPFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
                Dock = DockStyle.None,
                Alignment = PanelAlignment.Center
            };

            var measuredPulseStateDuration = new MeasuredPulseStateDurationControl(this);
            flowLayout.AddControl(measuredPulseStateDuration, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Stacks the power edge, frequency edge ramping and RAIE panels at natural width. No
        // Alignment is set, unlike the Basic and Status sub-tabs.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationMLPFlowLayout flowLayout = new ConfigurationMLPFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
                Dock = DockStyle.None     
            };

            var powerEdgeParameters = new PowerEdgeParametersMLPControl(this);
            flowLayout.AddControl(powerEdgeParameters, WidthAdjust.None);

            var frequencyRampDown = new FrequencyEdgeRampingMLPControl(this);
            flowLayout.AddControl(frequencyRampDown, WidthAdjust.None);

            var raieControl = new RAIEParametersControl(this);
            flowLayout.AddControl(raieControl, WidthAdjust.None);

            return flowLayout;
        }

        // Shows the primary and extended PIN as two read-only sub-tabs. The technical form shows
        // the temporary PIN controls under the same two labels.
        protected override Control GetPINTabControl()
        {
            var controlTab = new ConfigurationSubTabControl();

            var pinTab = new PINReadOnlyControl(this);
            controlTab.AddTab("Primary PIN", pinTab, false);

            var extendedPinTab = new ExtendedPINReadOnlyControl(this);
            controlTab.AddTab("Extended PIN", extendedPinTab, false);

            return controlTab;
        }

        // Returns the IMD panel as one control bound to this device.
        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Setpoint ramping uses the multi-level pulsing variant of the control. This method is
        // virtual rather than an override, unlike most tab builders here.
        protected virtual Control GetSetpointRampingTabControl()
        {
            return new SetPointRampingMultiLevelPulsingControl(this);
        }

        // Devices with the MicroUSB feature get the USB serial control; all others get the
        // standard serial control.
        protected override Control GetSerialPortTabControl()
        {
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }
            else
            {
                return new SerialPortControl(this);
            }
        }

        // Returns the CEX panel as one control bound to this device.
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // Stacks three user card panels top-down at natural width: readback filter, low scale and
        // card configuration. This uses the ConfigurationPageFlowLayout type rather than the MLP
        // layout.
        protected override Control GetUserCardTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown
            };

            var filterConfig = new UserReadbackFilterConfigControl(this);
            flowLayout.AddControl(filterConfig, WidthAdjust.None);

            var userCardLowScale = new UserCardLowScaleControl(this);
            flowLayout.AddControl(userCardLowScale, WidthAdjust.None);

            var userCardConfig = new UserCardConfigurationControl(this);
            flowLayout.AddControl(userCardConfig, WidthAdjust.None);

            return flowLayout;
        }

        // Real-time clock settings use a single control bound to this device.
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Places arc status at half width in a centred, left-to-right layout.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = PanelAlignment.Center
            };

            var arcStatus = new ArcStatusControl(this);
            flowLayout.AddControl(arcStatus, WidthAdjust.HalfWidth);

            return flowLayout;
        }

        // Returns the reflected power timer panel, which the configuration dialog always adds.
        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }

        // Adds ten tabs in a fixed order, none of them depending on feature flags or VFP mode.
        // TechnicalForm itself is created without the device; only its tab contents are bound to
        // it.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm technicalForm = new TechnicalForm();

            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab("DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            return technicalForm;
        }
        
        // Uses the same two-tab shape as GetPINTabControl, but with the temporary PIN controls in
        // a TechnicalSubTabControl.
        protected override Control GetPINTechnicalControl()
        {
            var controlTab = new TechnicalSubTabControl();

            var pinTab = new TemporaryPINControl(this);
            controlTab.AddTab("Primary PIN", pinTab, false);

            var extendedPinTab = new ExtendedTemporaryPINControl(this);
            controlTab.AddTab("Extended PIN", extendedPinTab, false);

            return controlTab;
        }

        // The Performance Monitor tab uses the extended statistics control.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        // FanOperation4Control stands alone at the top. The speed command and smoke detector
        // controls are grouped in an AutoRefreshGroupBase, which is added below it as one item.
        // Both top-level items have Anchor set to None inside a centred top-down layout.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout fanFlowLayout = new TechnicalPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };

            var fanOperation = new FanOperation4Control(this);
            fanOperation.Anchor = AnchorStyles.None;
            fanFlowLayout.AddControl(fanOperation, WidthAdjust.None);

            var fanRefreshGroup = new AutoRefreshGroupBase();
            fanRefreshGroup.Anchor = AnchorStyles.None;

            var fanSingleCommand = new FanSpeed4SingleCommandControl(this);
            fanRefreshGroup.AddControl(fanSingleCommand);

            var fanSmokeDetector = new FanSmokeDetector2Control(this);
            fanRefreshGroup.AddControl(fanSmokeDetector);
            fanFlowLayout.AddControl(fanRefreshGroup, WidthAdjust.None);

            return fanFlowLayout;
        }
    }
}
