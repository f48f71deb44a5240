/*
 * Builds the device's status-lamp panels and the lists of tool forms, commands and configuration
 * pages shown for it. Every status lamp is a delegate that reads one bit of a stored snapshot byte
 * array, either process status or control-loop status, each time the delegate runs. Which lamps,
 * forms, tabs and sub-tabs get built is decided when these methods run. That decision uses the
 * Features flags, the VFP mode and one PIN character, not the lamp delegates. Each page control is
 * constructed with this device as its argument.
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
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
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
using VFP.Properties;

namespace VFP.Devices
{
    internal partial class Device_7434665_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration,
        IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25,
        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput,
        IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor,
        IBuckThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
    {
        // Returns the lamp boxes in display order: RF Status, Operation Status and Enabled
        // Features, then Dual Pulsing and Limits only when their conditions hold. Each
        // AddIndicator call pairs a label and colour with a parameterless bool delegate. The
        // delegate is captured here, not called, so the bit is read later from whatever snapshot
        // is then stored. The fourth argument is true only for the Faults and Warnings lamps.
        // Single lamps pass 200 where dual lamps pass 1000.
        protected override List<UserControl> GetIndicatorBoxes()
        {
            List<UserControl> indicatorBoxes = new List<UserControl>();

            // Main On
            IndicatorBoxBaseControl indicatorBox1 = new IndicatorBoxBaseControl("RF Status");
            // Arguments are (byte index, bit index) into the process status snapshot. Bit 0 is the
            // least significant, so byte 0x00 bit 5 tests mask 0x20 of the first byte.
            indicatorBox1.AddIndicator("RF Status", LEDColor.Green,
                () => GetProcessStatusBitValue(0x00, 5), false, 200);
            indicatorBox1.AddIndicator("Interlock Status", LEDColor.Green,
                () => GetProcessStatusBitValue(0x01, 7), false, 200);
            indicatorBoxes.Add(indicatorBox1);

            // Status
            IndicatorBoxBaseControl indicatorBox2 = new IndicatorBoxBaseControl("Operation Status");
            // Faults and Warnings share byte 3 (bits 5 and 6). With byte 3 = 0x60 both lamps are
            // lit, while CEX Locked below (bit 7) stays off.
            indicatorBox2.AddIndicator("Faults", LEDColor.Orange,
                () => GetProcessStatusBitValue(0x03, 5), true, 200);
            indicatorBox2.AddIndicator("Warnings", LEDColor.Orange,
                () => GetProcessStatusBitValue(0x03, 6), true, 200);
            if (Features.CEX)
            {
                indicatorBox2.AddIndicator("CEX Locked", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x03, 7), false, 200);
            }
            // Without DualPulsing the setpoint and tuning lamps go in this box. With DualPulsing
            // they move to the separate Dual Pulsing box, which pairs each with a second bit.
            if (!Features.DualPulsing)
            {
                indicatorBox2.AddIndicator("Out Of Setpoint", LEDColor.Green,
                () => GetProcessStatusBitValue(0x00, 7), false, 200);
                if (Features.Tuning)
                {
                    // The Tuning lamp is computed by GetTuningIndicatorOn from three bits rather
                    // than read from a single bit.
                    indicatorBox2.AddIndicator("Tuning ", LEDColor.Green,
                        GetTuningIndicatorOn, false, 200);
                    indicatorBox2.AddIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue(0x00, 0), false, 200);
                }
            }
            indicatorBox2.AddIndicator("Protection Limit", LEDColor.Orange,
                () => GetProcessStatusBitValue(0x02, 5), false, 200);
            indicatorBoxes.Add(indicatorBox2);

            // Status Bits
            IndicatorBoxBaseControl indicatorBox3 = new IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
            {
                indicatorBox3.AddIndicator("Pulsing Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x01, 5), false, 200);
            }
            if (Features.CEX)
            {
                indicatorBox3.AddIndicator("CEX Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x03, 4), false, 200);
            }
            // The same Out Of Setpoint, Tuning and Tuned lamps as in Operation Status are added
            // again here under the same condition. A change to their bits or conditions has to be
            // made in both boxes to keep them consistent.
            if (!Features.DualPulsing)
            {
                indicatorBox3.AddIndicator("Out Of Setpoint", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x00, 7), false, 200);
                if (Features.Tuning)
                {
                    indicatorBox3.AddIndicator("Tuning Enabled", LEDColor.Green,
                        () => GetProcessStatusBitValue(0x01, 4), false, 200);
                    indicatorBox3.AddIndicator("Tuning ", LEDColor.Green,
                        GetTuningIndicatorOn, false, 200);
                    indicatorBox3.AddIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue(0x00, 0), false, 200);
                }
            }
            if (Features.ArcManagement)
            {
                indicatorBox3.AddIndicator("Arc Enabled", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x01, 6), false, 200);
            }
            // The HALO lamp is always added, but its delegate returns the Features.HALO flag
            // instead of a snapshot bit.
            indicatorBox3.AddIndicator("HALO", LEDColor.Green,
                    GetHALOEnabledIndicatorOn, false, 200);
            indicatorBox3.AddIndicator("Recipe Enabled", LEDColor.Green,
                () => GetProcessStatusBitValue(0x00, 3), false, 200);
            indicatorBoxes.Add(indicatorBox3);

            // Dual Pulsing Bits
            if (Features.DualPulsing)
            {
                // Each dual lamp takes two delegates. The first reads the same bit the
                // single-level lamps use and the second reads byte 2 of the same snapshot. For
                // example, Out Of Setpoint pairs byte 0 bit 7 with byte 2 bit 6, and Tuned pairs
                // byte 0 bit 0 with byte 2 bit 0.
                IndicatorBoxDualPulsingControl indicatorBox4 = new IndicatorBoxDualPulsingControl("Dual Pulsing");
                indicatorBox4.AddDualIndicator("Out Of Setpoint", LEDColor.Green,
                    () => GetProcessStatusBitValue(0x00, 7), () => GetProcessStatusBitValue(0x02, 6), false, 1000);
                if (Features.Tuning)
                {
                    indicatorBox4.AddDualIndicator("Tuning Enabled", LEDColor.Green,
                        () => GetProcessStatusBitValue(0x01, 4), () => GetProcessStatusBitValue(0x02, 7), false, 1000);
                    // GetTuningState0IndicatorOn is the byte 2 counterpart of
                    // GetTuningIndicatorOn. It tests the same byte 2 bits this box uses for Tuning
                    // Enabled (bit 7) and Tuned (bit 0).
                    indicatorBox4.AddDualIndicator("Tuning ", LEDColor.Green,
                        GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    indicatorBox4.AddDualIndicator("Tuned", LEDColor.Green,
                        () => GetProcessStatusBitValue(0x00, 0), () => GetProcessStatusBitValue(0x02, 0), false, 1000);
                }
                indicatorBoxes.Add(indicatorBox4);
            }

            // The limit lamps read the control-loop status snapshot instead of process status, and
            // they are built only in ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Byte and bit indices here index the control-loop status array. For example,
                // Exciter Current Limit tests mask 0x80 of its byte 1, and Phantom Limit tests
                // mask 0x08 of that same byte.
                IndicatorBoxBaseControl indicatorBox5 = new IndicatorBoxBaseControl("Limits");
                indicatorBox5.AddIndicator("Dissipation Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0x00, 1), false, 200);
                indicatorBox5.AddIndicator("PA Current Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0x00, 3), false, 200);
                indicatorBox5.AddIndicator("Reflected Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0x00, 5), false, 200);
                indicatorBox5.AddIndicator("Phantom Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0x01, 3), false, 200);
                indicatorBox5.AddIndicator("Exciter Current Limit", LEDColor.Orange,
                    () => GetControlLoopStatusBitValue(0x01, 7), false, 200);
                indicatorBoxes.Add(indicatorBox5);
            }
            // The list is never empty: the first three boxes are added unconditionally, though
            // Enabled Features may hold only the HALO and Recipe lamps.
            return indicatorBoxes;
        }

        // Returns true only when the process status snapshot is available and the requested bit is
        // 1. If GetSnapshotValue fails, the && short-circuits and the array is never indexed.
        // Example: with byte 0x01 = 0xA0 and bit 7, (0xA0 >> 7) & 1 = 1, so the result is true.
        // Bit 6 gives 0x02 & 1 = 0, so false. valByte must be below the snapshot length.
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            byte[] snapshotPS;
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out snapshotPS) && ((snapshotPS[valByte] >> valBit) & 0x01) == 1;
        }

        // Same bit test as GetProcessStatusBitValue, run against the control-loop status snapshot.
        // An unavailable snapshot yields false, which leaves every Limits lamp off.
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            byte[] snapshotCS;
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out snapshotCS) && ((snapshotCS[valByte] >> valBit) & 0x01) == 1;
        }

        // Lights the lamp when byte 1 bit 4 (the bit the Tuning Enabled lamp shows) and byte 0 bit
        // 5 are set and byte 0 bit 0 (the Tuned bit) is clear. Example: byte 0 = 0x20 with byte 1
        // = 0x10 gives true. Byte 0 = 0x21 sets the tuned bit and gives false. Byte 1 = 0x00 gives
        // false whatever byte 0 holds.
        protected virtual bool GetTuningIndicatorOn()
        {
            // Check if HALO Mode Is On (must be true) && Bit 0 is current (must be 0) && 
            // HALO State 0 is current state (must be 1)
            byte[] snapshotPS = Snapshot[SnapshotVars.ProcessStatus];
            bool isHALOModeOn = ((snapshotPS[0x01] >> 0x04) & 0x01) == 1;
            bool isTunedStateCurrent = (snapshotPS[0x00] & 0x01) == 1;
            bool isHALOState0CurrentState = ((snapshotPS[0x00] >> 0x05) & 0x01) == 1;

            return isHALOModeOn && isHALOState0CurrentState && !isTunedStateCurrent;
        }

        // Byte 2 version of GetTuningIndicatorOn: byte 2 bit 7 replaces byte 1 bit 4, and byte 2
        // bit 0 replaces byte 0 bit 0. The state bit is still byte 0 bit 5, shared with
        // GetTuningIndicatorOn. Example: byte 0 = 0x20 with byte 2 = 0x80 gives true, and byte 2 =
        // 0x81 gives false.
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // Check if HALO Mode Is On (must be true) && Bit 10 is current (must be 0) && 
            // HALO State 0 is current state (must be 1)
            byte[] snapshotPS = Snapshot[SnapshotVars.ProcessStatus];
            bool isHALOModeOn = ((snapshotPS[0x02] >> 0x07) & 0x01) == 1;
            bool isTunedStateCurrent = (snapshotPS[0x02] & 0x01) == 1;
            bool isHALOState0CurrentState = ((snapshotPS[0x00] >> 0x05) & 0x01) == 1;

            return isHALOModeOn && isHALOState0CurrentState && !isTunedStateCurrent;
        }

        // Returns the configured feature flag, not device state, so the HALO lamp does not follow
        // snapshot updates.
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            return Features.HALO;
        }

        // Forms are returned in the order added. The first seven are always present. Statistics
        // and FastDAQ are appended only when their feature flags are set, so positions after the
        // seventh depend on the features.
        public override List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> standardToolForms = new List<ElvoZo>();

            standardToolForms.Add(GetAEBusCmdForm());
            standardToolForms.Add(GetAEBusLogForm());
            standardToolForms.Add(GetConfigurationForm());
            standardToolForms.Add(GetLoggingForm());
            standardToolForms.Add(GetSmithChartForm());
            standardToolForms.Add(GetMonitorForm());
            standardToolForms.Add(GetAutoRunForm());
            if (Features.Statistics)
            {
                standardToolForms.Add(GetStatisticsForm());
            }
            if (Features.FastDAQ)
            {
                standardToolForms.Add(GetFastDAQForm());
            }

            return standardToolForms;
        }

        // Each tuple is (label, action returning int, image, image). Restore Factory Defaults
        // passes null for both images, while Reset in GetAdvancedCommands uses Resources.Reset for
        // both. The RestoreFactoryDefaults method group is wrapped as a Func<int> here, not
        // called.
        public override List<Tuple<String, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<String, Func<int>, Image, Image>>()
            {
                new Tuple<String, Func<int>, Image, Image>("Restore Factory Defaults",
                    RestoreFactoryDefaults, null, null)
            };
        }

        // Seven advanced forms, built in this fixed order with no Features checks.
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

        public override List<Tuple<String, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            return new List<Tuple<String, Func<int>, Image, Image>>()
            {
                new Tuple<String, Func<int>, Image, Image>("Reset",
                    Reset, Resources.Reset, Resources.Reset)
            };
        }

        protected override ElvoZo GetAEBusLogForm()
        {
            return new AEBusLogForm(this);
        }

        protected override ElvoZo GetAEBusCmdForm()
        {
            return new AEBusCmdForm(this);
        }

        // Tabs appear in insertion order. The feature-dependent tabs sit between RTC and
        // Frequency, so enabling a feature shifts the later tabs. The third AddTab argument is
        // false for Arc Management, Pulsing, Frequency and PIN and true for the rest.
        protected virtual ElvoZo GetConfigurationForm()
        {
            ConfigurationForm configurationForm = new ConfigurationForm();
            configurationForm.AddTab("Serial Port", GetSerialPortTabControl(), true);
            configurationForm.AddTab("Network", GetNetworkTabControl(), true);
            configurationForm.AddTab("Watchdog", GetWatchDogTabControl(), true);
            configurationForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);
            configurationForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);
            configurationForm.AddTab("User Card", GetUserCardTabControl(), true);
            configurationForm.AddTab("RTC", GetRTCTabControl(), true);

            if (Features.ArcManagement)
            {
                configurationForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configurationForm.AddTab("CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                configurationForm.AddTab("Pulsing", GetPulsingTabControl(), false);

            }
            // The Dual Pulsing tab depends on the character at index 14 of PIN being '2', not on
            // Features.DualPulsing. PIN must therefore hold at least 15 characters when this runs.
            if (PIN[14] == '2')
            {
                configurationForm.AddTab("Dual Pulsing", GetDualPulsingTabControl(), true);
            }
            configurationForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configurationForm.AddTab("Recipe", GetRecipeTabControl(), true);
            configurationForm.AddTab("PIN", GetPINTabControl(), false);

            return configurationForm;
        }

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
            return new PowerLimitsControl(this);
        }

        // Builds a left-to-right page of half-width controls. The first ramping control gets State
        // = 1 and is always present. A second one with State = 0 follows only with DualPulsing,
        // and the memory-mode control is added last. That gives two controls without DualPulsing
        // and three with it.
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout pageFL = new ConfigurationPageFlowLayout();
            pageFL.FlowDirection = FlowDirection.LeftToRight;

            SetPointRampingMultiLevelPulsingControl setpointRampingMultiLevelPulsingControl = new SetPointRampingMultiLevelPulsingControl(this);
            setpointRampingMultiLevelPulsingControl.State = 1;
            pageFL.AddControl(setpointRampingMultiLevelPulsingControl, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setpointRampingMultiLevelPulsingControl2 = new SetPointRampingMultiLevelPulsingControl(this);
                setpointRampingMultiLevelPulsingControl2.State = 0;
                pageFL.AddControl(setpointRampingMultiLevelPulsingControl2, WidthAdjust.HalfWidth);
            }

            RampingMemoryModeControl rampingMemoryModeControl = new RampingMemoryModeControl(this);
            pageFL.AddControl(rampingMemoryModeControl, WidthAdjust.HalfWidth);

            return pageFL;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Arc configuration is added first and arc status second, both at half width, with
        // AddFlowBreakDummy called between them.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout pageFL = new ConfigurationPageFlowLayout();
            ArcConfigurationControl arcConfigurationControl = new ArcConfigurationControl(this);
            pageFL.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);
            pageFL.AddFlowBreakDummy();
            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            pageFL.AddControl(arcStatusControl, WidthAdjust.HalfWidth);
            return pageFL;
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // Three sub-tabs in fixed order, each passing false as the AddTab flag. None checks
        // Features, since GetConfigurationForm adds the Pulsing tab only when Features.Pulsing is
        // set.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();
            subTabs.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabs.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            subTabs.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);
            return subTabs;
        }

        // Stacks six half-width controls top-down: mode, parameters, sync delay, slave, output,
        // then measurement delays. The two dual-pulsing controls are added whether or not
        // DualPulsing is enabled.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout pageFL = new ConfigurationPageFlowLayout();
            pageFL.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            pageFL.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            pageFL.AddControl(pulsingParametersControl, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            pageFL.AddControl(syncDelayDualPulsingControl, WidthAdjust.HalfWidth);

            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            pageFL.AddControl(slaveDualPulsingControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            pageFL.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            pageFL.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);

            return pageFL;
        }

        // Unlike the other pages, this one uses ConfigurationAutoRefreshFlowLayoutBase and sets
        // its Flow property rather than FlowDirection. Measured parameters and capabilities are
        // separated by AddFlowBreakDummy.
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase pageFL = new ConfigurationAutoRefreshFlowLayoutBase();
            pageFL.Flow = FlowDirection.TopDown;
            MeasuredPulsingParametersControl measuredPulsingParametersControl = new MeasuredPulsingParametersControl(this);
            pageFL.AddControl(measuredPulsingParametersControl, WidthAdjust.HalfWidth);
            pageFL.AddFlowBreakDummy();
            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            pageFL.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return pageFL;
        }

        // Power edge ramping first, then frequency edge ramping, left to right at half width, with
        // no feature checks.
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout pageFL = new ConfigurationPageFlowLayout();
            pageFL.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl powerEdgeRampingDualPulsingControl = new PowerEdgeRampingDualPulsingControl(this);
            pageFL.AddControl(powerEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);
            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            pageFL.AddControl(frequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);

            return pageFL;
        }

        // Basic is always present. Advanced needs Tuning, and Fast Ignition needs both Tuning and
        // FastIgnition, so FastIgnition alone adds nothing. The Fast Ignition control is
        // constructed inline with this device rather than through a Get factory, and it is the
        // only sub-tab here passing true.
        protected override Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();
            subTabs.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);
            if (Features.Tuning)
            {
                subTabs.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);
                if (Features.FastIgnition)
                {
                    subTabs.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
                }
            }

            return subTabs;
        }
    }
}
