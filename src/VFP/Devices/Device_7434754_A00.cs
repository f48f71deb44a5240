/*
 * Builds the configuration dialog, the logging tree and a set of AE Bus command wrappers for one
 * generator model. The dialog and its sub-tabs are assembled from `Features` flags and the run
 * mode, and every control is constructed with this device instance. `SetupLoggingEntries` reads
 * the same flags and mode when it is called. It then fixes a tree of `LoggingVariable` entries,
 * each pairing a reply fetcher with a parser at a byte offset. Every command wrapper follows one
 * path: build an `AEBusCmdData` from a command and an optional subcommand, append the payload in
 * order, and call `Comm.Execute`. Only on `RFG_OK` does it decode fields from `ReceivedData` at
 * fixed offsets.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms.Logging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms;
using VFP.Forms.Common;

namespace VFP.Devices
{
    partial class Device_7434754_A00 : Device_7434693_A00,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IReflectionCoefficientDualLevelPulsing,
        IRailLoop,
        IAltZOuterLoop,
        IAltZOuterLoopAE,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyTuningMaxTimeMLP,
        ITuningParametersDualLevelDecoupledMinMaxPulsing
    {
        /// <summary>
        /// The constructor forwards the bus connection and the communication parameters to the base
        /// device and does no setup of its own. Everything else in this class is computed on demand
        /// by the overrides and command methods below.
        /// </summary>
        public Device_7434754_A00(AEBusComm comm, Communication.CommunicationParams param) : base(comm, param)
        {
        }

        /// <summary>
        /// Builds the whole configuration dialog as a sequence of tabs, and tabs appear in the
        /// order of the `AddTab` calls, so moving a line moves its tab. Each call creates a new
        /// form and reads the `Features` flags again. The third argument `false` is passed only for
        /// Setpoint Ramping, Arc Management, Pulsing, Frequency and PIN; its effect is decided
        /// inside `AddTab`.
        /// </summary>
        protected override ElvoZo GetConfigurationForm()
        {
            ConfigurationForm form = new ConfigurationForm();

            form.AddTab("Serial Port", GetSerialPortTabControl());
            form.AddTab("Network", GetNetworkTabControl());
            form.AddTab("Watchdog", GetWatchDogTabControl());
            form.AddTab("Power Limits", GetPowerLimitsTabControl());
            form.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), false);
            form.AddTab("RTC", GetRTCTabControl());
            // Each conditional tab tests its flag before its builder is called, so with the flag
            // off the builder never runs and none of that tab's controls are created.
            if (Features.ArcManagement) form.AddTab("Arc Management", GetArcManagementTabControl(), false);
            if (Features.CEX) form.AddTab("CEX", GetCexTabControl());
            // Pulsing and Dual Pulsing are tested independently. A device with both flags gets
            // both tabs, and a device with only `DualPulsing` gets the Dual Pulsing tab without
            // the Pulsing tab.
            if (Features.Pulsing) form.AddTab("Pulsing", GetPulsingTabControl(), false);
            if (Features.DualPulsing) form.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            form.AddTab("Frequency", GetFrequencyTabControl(), false);
            form.AddTab("Recipe", GetRecipeTabControl());
            form.AddTab("User Card", GetUserCardTabControl());
            form.AddTab("Auto Stability", GetAutoStabilityTabControl());
            form.AddTab("Reflected Power", GetReflectedPowerTabControl());
            if (Features.IMD) form.AddTab("IMD", GetIMDTabControl());
            form.AddTab("PIN", GetPINTabControl(), false);
            form.AddTab("Config File", GetConfigFileTabControl());
            if (Features.SyncTech) form.AddTab("SyncTech", GetSyncTechTabControl());
            form.AddTab("General", GetGeneralTabControl());
            // The AltZ tab is always added and always comes last. Its content comes from the
            // `GetReflectionCoefficientTabControl` override in this class, which varies with the
            // run mode but not with any `Features` flag.
            form.AddTab("AltZ", GetReflectionCoefficientTabControl());

            return form;
        }

        /// <summary>
        /// Builds the pulse-shaping sub-tab in a left-to-right page layout with every control at
        /// half width. The power and frequency edge ramping controls are always added first. Pulse
        /// modulation and then pulse boost follow only when their feature flags are set, so with
        /// neither flag the tab holds just the two ramping controls. The power control used here is
        /// the dual-pulsing off-state variant.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout();
            control.FlowDirection = FlowDirection.LeftToRight;

            // Like every control built in this class, this one receives the device instance itself
            // in its constructor.
            PowerEdgeRampingDualPulsingOffStateControl powerEdgeRampingControl = new PowerEdgeRampingDualPulsingOffStateControl(this);
            control.AddControl(powerEdgeRampingControl, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            control.AddControl(frequencyEdgeRampingControl, WidthAdjust.HalfWidth);

            if (Features.PulseModulation)
            {
                PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                control.AddControl(pulseModulationControl, WidthAdjust.HalfWidth);
            }

            if (Features.PulseBoost)
            {
                PulseBoostControl pulseBoostControl = new PulseBoostControl(this);
                control.AddControl(pulseBoostControl, WidthAdjust.HalfWidth);
            }

            return control;
        }

        /// <summary>
        /// Builds the pulsing status sub-tab in a `ConfigurationAutoRefreshFlowLayoutBase` rather
        /// than the page layout used for pulse shaping. Its direction is set through `Flow`, not
        /// `FlowDirection`. All six controls are added whatever the feature flags are.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            ConfigurationAutoRefreshFlowLayoutBase control = new ConfigurationAutoRefreshFlowLayoutBase();
            control.Flow = FlowDirection.TopDown;

            PulseWarningErrorThresholdPSyncBurstControl pulseErrorsControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
            control.AddControl(pulseErrorsControl, WidthAdjust.HalfWidth);

            PSyncExpectedParametersControl expectedParametersControl = new PSyncExpectedParametersControl(this);
            control.AddControl(expectedParametersControl, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control measurementParametersControl = new MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(this);
            control.AddControl(measurementParametersControl, WidthAdjust.HalfWidth);
            // The flow break sits after the third control and splits the six into two groups of
            // three: thresholds, expected and measured parameters first, then the two
            // warning/fault status controls and the capabilities control.
            control.AddFlowBreakDummy();

            PulseWarningFaultStatusControl warningErrorControl = new PulseWarningFaultStatusControl(this);
            control.AddControl(warningErrorControl, WidthAdjust.HalfWidth);

            PulseWarningFaultStatusPsyncBurstControl warningErrorPSyncBurstControl = new PulseWarningFaultStatusPsyncBurstControl(this);
            control.AddControl(warningErrorPSyncBurstControl, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            control.AddControl(pulsingCapabilitiesControl, WidthAdjust.HalfWidth);

            return control;
        }

        /// <summary>
        /// Builds the AltZ tab content as a top-down stack. `Dock` is set to `None` so the panel
        /// keeps its own size instead of filling the tab, and `Alignment` is set to centre it. The
        /// reflection coefficient, rail loop and outer loop controls are stacked in that order
        /// above the optional AE-mode control.
        /// </summary>
        protected override Control GetReflectionCoefficientTabControl()
        {
            ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout();
            control.Dock = DockStyle.None;
            control.FlowDirection = FlowDirection.TopDown;
            control.Alignment = PanelAlignment.Center;

            control.AddControl(new ReflectionCoefficientDualLevelPulsingControl(this));
            control.AddControl(new RailLoopControl(this));
            control.AddControl(new AltZOuterLoopControl(this));
            // The ALTEVEL outer loop control is shown only in ALTEVEL mode. The other three
            // controls are always present.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                control.AddControl(new AltZOuterLoopAEControl(this));
            }

            return control;
        }

        /// <summary>
        /// Builds the Frequency Basic sub-tab in one of two shapes. With `DualPulsing`, a
        /// state-dependent layout holds two instances of the same memory-and-ramp-time control,
        /// State 1 added before State 0. Without it, a single instance is added and its `State`
        /// keeps the control's default. In both branches `Tuning` appends the decoupled min/max
        /// tuning control and the gamma threshold control. Each branch lists its controls
        /// separately, so a control added to one shape must also be added to the other to appear in
        /// both.
        /// </summary>
        protected override Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing == true)
            {
                // The state-dependent layout is given its direction through `Flow`, left to right
                // here. The controls follow in the order they are added: State 1, State 0, then
                // any tuning controls.
                ConfigurationDualPulseStateDependentFlowLayoutBase control = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                control.Flow = FlowDirection.LeftToRight;

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl s1control = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                // The values 1 and 0 here are plain state numbers, the same numbering the `int
                // state` parameters of the command methods take. Those methods turn them into wire
                // codes themselves.
                s1control.State = 1;
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl s0control = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                s0control.State = 0;
                control.AddControl(s1control, WidthAdjust.HalfWidth);
                control.AddControl(s0control, WidthAdjust.HalfWidth);

                if (Features.Tuning == true)
                {
                    // The tuning and gamma controls are added after both state controls, so in
                    // this branch they follow State 0 in the flow.
                    TuningParametersDualLevelPulsingDecoupledMinMaxControl tuning = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    control.AddControl(tuning, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    control.AddControl(gamma, WidthAdjust.HalfWidth);
                }

                return control;
            }
            else
            {
                // The non-dual branch uses the plain page layout. Its flow direction is changed
                // only inside the `Tuning` block, so without `Tuning` the single ramp-and-memory
                // control sits in the layout's default direction.
                ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout();

                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl rampAndMemoryControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                control.AddControl(rampAndMemoryControl, WidthAdjust.HalfWidth);

                if (Features.Tuning == true)
                {
                    // The direction switch and the flow break placed right after it separate the
                    // ramp-and-memory control from the two tuning controls that follow.
                    control.FlowDirection = FlowDirection.LeftToRight;
                    control.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingDecoupledMinMaxControl tuning = new TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                    control.AddControl(tuning, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl gamma = new GammaThresholdMultiLevelPulsingControl(this);
                    control.AddControl(gamma, WidthAdjust.HalfWidth);
                }

                return control;
            }
        }

        /// <summary>
        /// Builds the Frequency Advanced sub-tab. Both branches add the same nine controls in the
        /// same order, each at half width, with a flow break after the fifth. The only difference
        /// is the container: a state-dependent layout (direction set through `Flow`) when
        /// `DualPulsing` is set, otherwise a page layout (direction set through `FlowDirection`).
        /// Both use top-down flow. A control added to only one branch appears in only that mode.
        /// </summary>
        protected override Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.DualPulsing == true)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase control = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                control.Flow = FlowDirection.TopDown;

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                control.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl step = new FrequencyStepMultiLevelPulsingControl(this);
                control.AddControl(step, WidthAdjust.HalfWidth);

                FrequencyStepGainControl gain = new FrequencyStepGainControl(this);
                control.AddControl(gain, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl tuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                control.AddControl(tuningMode, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl tunemask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                control.AddControl(tunemask, WidthAdjust.HalfWidth);

                // The break splits the nine controls into a group of five, ignition mode through
                // tune mask time, and a group of four, sweep through maximum tuning time.
                control.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl sweep = new SweepParametersMultiLevelPulsingControl(this);
                control.AddControl(sweep, WidthAdjust.HalfWidth);

                FrequencySkipControl skip = new FrequencySkipControl(this);
                control.AddControl(skip, WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl delay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                control.AddControl(delay, WidthAdjust.HalfWidth);

                FrequencyTuningMaxTimeMLPControl maxtimemlp = new FrequencyTuningMaxTimeMLPControl(this);
                control.AddControl(maxtimemlp, WidthAdjust.HalfWidth);

                return control;
            }
            else
            {
                // The non-dual container is set to top-down explicitly, matching the dual branch,
                // so both modes stack the nine controls the same way.
                ConfigurationPageFlowLayout control = new ConfigurationPageFlowLayout();
                control.FlowDirection = FlowDirection.TopDown;

                IgnitionModeControl ignitionMode = new IgnitionModeControl(this);
                control.AddControl(ignitionMode, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl step = new FrequencyStepMultiLevelPulsingControl(this);
                control.AddControl(step, WidthAdjust.HalfWidth);

                FrequencyStepGainControl gain = new FrequencyStepGainControl(this);
                control.AddControl(gain, WidthAdjust.HalfWidth);

                FrequencyTuningModeVarToFixedRampOptionControl tuningMode = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                control.AddControl(tuningMode, WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl tunemask = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                control.AddControl(tunemask, WidthAdjust.HalfWidth);

                control.AddFlowBreakDummy();

                SweepParametersMultiLevelPulsingControl sweep = new SweepParametersMultiLevelPulsingControl(this);
                control.AddControl(sweep, WidthAdjust.HalfWidth);

                FrequencySkipControl skip = new FrequencySkipControl(this);
                control.AddControl(skip, WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl delay = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                control.AddControl(delay, WidthAdjust.HalfWidth);

                FrequencyTuningMaxTimeMLPControl maxtimemlp = new FrequencyTuningMaxTimeMLPControl(this);
                control.AddControl(maxtimemlp, WidthAdjust.HalfWidth);

                return control;
            }
        }

        /// <summary>
        /// Rebuilds the logging tree from scratch. It picks one base list by run mode and then by
        /// `DualPulsing`, then appends a Pulsing category and a Statistics category, each only when
        /// its flag is set, in that order. Each `LoggingVariable` holds a display name, a short
        /// code string such as "219" or "172-3", a fetch function that returns raw reply bytes, and
        /// a parser. Most parsers read one field at a byte offset with a given type, so every
        /// offset must match the reply layout. The AE list also polls commands 182, 207, 144, 145,
        /// 146, 158, 223, 228 and several 248 subcommands.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // `LoggingEntries` must be non-null on entry or `Clear` throws. Each branch then
            // assigns a new list, so `Clear` only matters to code still holding the previous list
            // object, which now sees it empty.
            LoggingEntries.Clear();

            // 222: AE Extended Status - AE RFG
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // ALTEVEL mode is tested before DualPulsing, so in ALTEVEL mode this 222 layout is
                // used whatever the pulsing features are. Power fields are 2 bytes wide, impedance
                // fields are 4, and frequency is a 4-byte uint. For example, Setpoint sits at 6, R
                // covers 8–11, X covers 12–15 and frequency covers 16–19. Each offset must match
                // the reply layout of command 222 exactly. Entries that share a label such as
                // "182-2" or "207-9" send the same request and read different offsets of its
                // reply.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable("Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 0)),
                    new LoggingVariable("Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),

                    new LoggingVariable("Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 8)),
                    new LoggingVariable("Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 16, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(byte))),

                    new LoggingVariable("State 0 Forward Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 24)),
                    new LoggingVariable("State 0 Reflected Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Delivered Power", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),

                    new LoggingVariable("State 0 Real Impedance (R)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 32)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 40, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(byte))),

                    new LoggingVariable("Process Status 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 46, typeof(byte))),
                    new LoggingVariable("Process Status 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 47, typeof(byte))),
                    new LoggingVariable("Process Status 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 49, typeof(byte))),
                    new LoggingVariable("Control Loop Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(ushort))),
                    new LoggingVariable("Control Mode", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 55, typeof(byte))),
                    new LoggingVariable("User Card Input Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 56, typeof(byte))),
                    new LoggingVariable("User Card Output Latch", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 57, typeof(byte))),

                    new LoggingVariable("User Card DAC 1 State: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 58, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 60, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 62, typeof(ushort))),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 64, typeof(ushort))),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 66, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 68, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 70, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 72, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 74, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 76, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 78, typeof(ushort))),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 80, typeof(ushort))),

                    new LoggingVariable("DC Section ADC1: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 82, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 84, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 86, typeof(ushort))),
                    new LoggingVariable("DC Section ADC1: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 88, typeof(ushort))),

                    new LoggingVariable("DC Section ADC2: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 90, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 92, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 2", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 94, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 96, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 4", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 98, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 5", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 100, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 6", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 102, typeof(ushort))),
                    new LoggingVariable("DC Section ADC2: CH 7", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 104, typeof(ushort))),

                    new LoggingVariable("User Card ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 106, typeof(ushort))),
                    new LoggingVariable("User Card ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 108, typeof(ushort))),
                    new LoggingVariable("User Card ADC: CH 2/3", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 110, typeof(ushort))),

                    new LoggingVariable("RFC ADC: CH 0", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 114, typeof(ushort))),
                    new LoggingVariable("RFC ADC: CH 1", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 116, typeof(ushort))),

                    new LoggingVariable("State 1 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 118, typeof(ushort))),
                    new LoggingVariable("State 0 Internal Setpoint", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 120, typeof(ushort))),

                    new LoggingVariable("DC Rail DAC Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 122, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Primary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 124, typeof(ushort))),
                    new LoggingVariable("RF Bias DAC Secondary Monitor Status", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 126, typeof(ushort))),
                    new LoggingVariable("Corrected Voltage - Reflected Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 128, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 132, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 136, typeof(int))),
                    new LoggingVariable("Corrected Voltage - Forward I", "222", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 140, typeof(int))),
                    // 182: Corrected Power
                    new LoggingVariable("Corrected Power - Reflected Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 0, typeof(int))),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 4, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 8, typeof(int))),
                    new LoggingVariable("Corrected Power - Forward I", "182-2", () => LoggingGetVarData_CmdStandard(182, 2), data => LoggingParseVarData_Standard(data, 12, typeof(int))),
                    // 207: Power Supply Monitoring
                    new LoggingVariable("Phase 1 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(Command.POWER_SUPPLY_MONITORING, (byte)0x09, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, (0 * 2), typeof(ushort))),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(Command.POWER_SUPPLY_MONITORING, (byte)0x09, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, (1 * 2), typeof(ushort))),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9", () => LoggingGetVarData_CmdStandard(Command.POWER_SUPPLY_MONITORING, (byte)0x09, 0x00, 0x00, 0x00), data => LoggingParseVarData_Standard(data, (2 * 2), typeof(ushort))),
                    // 144: Frequency Tuning Min Frequency
                    new LoggingVariable("Tuning Min Frequency", "144", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_MINIMUM_FREQUENCY), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 145: Frequency Tuning Max Frequency
                    new LoggingVariable("Tuning Max Frequency", "145", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_MAXIMUM_FREQUENCY), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 248: Step Gain
                    new LoggingVariable("Tuning Step Up Gain", "248-3", () => LoggingGetVarData_CmdStandard(248, (byte)3, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("Tuning Step Down Gain", "248-4", () => LoggingGetVarData_CmdStandard(248, (byte)4, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    // 248: Gain Delay
                    new LoggingVariable("Tuning Gain Delay", "248-23", () => LoggingGetVarData_CmdStandard(248, (byte)0x17, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    // 146: Tune Start Frequency
                    new LoggingVariable("State 1 Tune Start Frequency", "146 S1", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_TUNE_START_FREQUENCY, (byte)1), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 158: Retune Threshold
                    new LoggingVariable("State 1 Retuning Threshold", "158 S1", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_RETUNING_THRESHOLD, (byte)0x01), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 248: High / Low Gamma
                    new LoggingVariable("State 1 High Gamma Threshold", "248-6 S1", () => LoggingGetVarData_CmdStandard(248, (byte)0x06, 0x00, 0x01, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 1 Low Gamma Threshold", "248-7 S1", () => LoggingGetVarData_CmdStandard(248, (byte)0x07, 0x00, 0x01, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    // 248: Mask Time
                    new LoggingVariable("State 1 Tune Mask Time", "248-94 S1", () => LoggingGetVarData_CmdStandard(248, (byte)94, 0x00, 0x03, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),

                    // 146: Tune Start Frequency
                    new LoggingVariable("State 0 Tune Start Frequency", "146 S0", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_TUNE_START_FREQUENCY, (byte)0x02), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 158: Retune Threshold
                    new LoggingVariable("State 0 Retuning Threshold", "158 S0", () => LoggingGetVarData_CmdStandard(Command.FREQUENCY_TUNING_RETUNING_THRESHOLD, (byte)0x02), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                    // 248: High / Low Gamma
                    new LoggingVariable("State 0 High Gamma Threshold", "248-6 S0", () => LoggingGetVarData_CmdStandard(248, (byte)0x06, 0x00, 0x02, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    new LoggingVariable("State 0 Low Gamma Threshold", "248-7 S0", () => LoggingGetVarData_CmdStandard(248, (byte)0x07, 0x00, 0x02, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    // 248: Mask Time
                    new LoggingVariable("State 0 Tune Mask Time", "248-94 S0", () => LoggingGetVarData_CmdStandard(248, (byte)94, 0x00, 0x01, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                    // 223: Detailed Warnings / Faults
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 1), LoggingParseVarData_CodeList),
                    // 228: Temperatures
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(Command.TEMPERATURE, (byte)0x00), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water In Thermistor Temperature(°C)", "228-1", () => LoggingGetVarData_CmdStandard(Command.TEMPERATURE, (byte)0x01), data => LoggingParseVarData_Temperatures(data, 0)),
                    new LoggingVariable("Water Out Thermistor Temperature(°C)", "228-2", () => LoggingGetVarData_CmdStandard(Command.TEMPERATURE, (byte)0x02), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else if (Features.DualPulsing == true)
            {
                // The dual-pulsing layout holds two 24-byte per-state blocks, State 1 starting at
                // offset 2 and State 0 at 26, followed by single-byte status fields at 50–54.
                // Within a block, powers are 2 bytes at +0, +2, +4 and +6, R and X are 4 bytes at
                // +10 and +14, frequency is a uint at +18 and regulation mode is a byte at +22.
                // For example, State 0 Actual Frequency reads 26 + 18 = 44. The "219" string is
                // only a label, because the bytes come from `LoggingGetVarData_Snapshot`, the same
                // fetcher the AE list uses. This list logs only the coldplate sensor (228 selector
                // 0).
                LoggingEntries = new List<LoggingEntry>()
                {
                    // 219: Extended Status
                    new LoggingVariable("State 1 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("State 1 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("State 1 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("State 1 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("State 1 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("State 1 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("State 1 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("State 1 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("State 0 Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 26)),
                    new LoggingVariable("State 0 Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 28)),
                    new LoggingVariable("State 0 Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 30)),
                    new LoggingVariable("State 0 Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 32)),
                    new LoggingVariable("State 0 Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 36)),
                    new LoggingVariable("State 0 Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 40)),
                    new LoggingVariable("State 0 Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 44, typeof(uint))),
                    new LoggingVariable("State 0 Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 48, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    // 223: Detailed Warnings / Faults
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 1), LoggingParseVarData_CodeList),
                    // 228: Coldplate Temperature
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(Command.TEMPERATURE, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }
            else
            {
                // The single-state layout reuses the State 1 offsets of the dual list without the
                // state prefix, plus the status bytes at 50–54, and skips the State 0 block at
                // 26–49. For example, Forward Power reads offset 2 here, as State 1 Forward Power
                // does in the dual list. Warnings use 223 selector 2 and faults use selector 1,
                // the same as in the other two lists.
                LoggingEntries = new List<LoggingEntry>()
                {
                    // 219: Extended Status
                    new LoggingVariable("Forward Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 2)),
                    new LoggingVariable("Reflected Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 4)),
                    new LoggingVariable("Delivered Power", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 6)),
                    new LoggingVariable("Setpoint", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_PowerSnapshot(data, 8)),
                    new LoggingVariable("Real Impedance (R)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 12)),
                    new LoggingVariable("Reactive Impedance (X)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_ImpedanceSnapshot(data, 16)),
                    new LoggingVariable("Actual Frequency (KHz)", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 20, typeof(uint))),
                    new LoggingVariable("Regulation Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 24, typeof(byte))),
                    new LoggingVariable("Process Status 1", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 50, typeof(byte))),
                    new LoggingVariable("Process Status 2", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 51, typeof(byte))),
                    new LoggingVariable("Process Status 3", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 52, typeof(byte))),
                    new LoggingVariable("Process Status 4", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 53, typeof(byte))),
                    new LoggingVariable("Control Mode", "219", LoggingGetVarData_Snapshot, data => LoggingParseVarData_Standard(data, 54, typeof(byte))),
                    // 223: Detailed Warnings / Faults
                    new LoggingVariable("Warnings", "223-2", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 2), LoggingParseVarData_CodeList),
                    new LoggingVariable("Faults", "223-1", () => LoggingGetVarData_CmdStandard(Command.DETAILED_WARNINGS_FAULTS, 1), LoggingParseVarData_CodeList),
                    // 228: Coldplate Temperature
                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", () => LoggingGetVarData_CmdStandard(Command.TEMPERATURE, 0), data => LoggingParseVarData_Temperatures(data, 0)),
                };
            }

            // This group is appended only when pulsing is enabled. In ALTEVEL mode the fixed list
            // above still comes first in the logging tree.
            if (Features.Pulsing == true)
            {
                // The Pulsing category is appended as one nested node after whichever base list
                // was chosen. Each 172 entry sends its subcommand byte followed by 0x00 and reads
                // a single ushort or uint at offset 0. The number in its code string is that
                // subcommand in decimal, for example 0x0B gives "172-11" and 0x12 gives "172-18".
                // Slave Duty Cycle and the 248/0x41 frequencies and duty cycles are multiplied by
                // 0.1, so a raw 475 is logged as 47.5. The two measured delays are read unscaled
                // as floats at offsets 0 and 4.
                LoggingEntries.Add(new LoggingCategory("Pulsing")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        // 172: Configure / Check Pulsing
                        new LoggingVariable("Pulsing Mode", "172-1", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x01, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulse Sync Output", "172-2", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x02, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulsing Enabled", "172-3", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x03, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Sync Input Delay", "172-4", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x04, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Explicit Enable Mode", "172-6", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x06, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Enable State", "172-7", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x07, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Pulse / Arc Management Mode", "172-8", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x08, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Slave Max On Time", "172-9", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x09, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Pulse Sync Output Mode", "172-10", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x0A, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(ushort))),
                        new LoggingVariable("Slave Duty Cycle", "172-11", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x0B, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), 0.1m)),
                        new LoggingVariable("State 1 Sync Delay", "172-12", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x0C, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("State 0 Sync Delay", "172-13", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x0D, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("Pulse Sync Input Fault Timeout", "172-18", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x12, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        new LoggingVariable("State 0 Max On Time", "172-19", () => LoggingGetVarData_CmdStandard(Command.CONFIG_CHECK_PULSING, (byte)0x13, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(uint))),
                        // 248: Get Pulsing Measured Frequency / Duty Cycle
                        new LoggingVariable("PSYNC-IN Measured Frequency", "248-65-0", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x00, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), 0.1m)),
                        new LoggingVariable("PSYNC-IN Measured DutyCycle", "248-65-0", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x00, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("RF Output Measured Frequency", "248-65-1", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x01, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), 0.1m)),
                        new LoggingVariable("RF Output Measured DutyCycle", "248-65-1", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x01, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("PSYNC-IN \"Burst\" Measured Frequency", "248-65-2", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x02, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 0, typeof(uint), 0.1m)),
                        new LoggingVariable("PSYNC-IN \"Burst\" Measured DutyCycle", "248-65-2", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x02, 0x00, 0x02, 0x00), data => LoggingParseVarData_StandardMultiplier(data, 4, typeof(ushort), 0.1m)),
                        new LoggingVariable("State 1 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x03, 0x00, 0x01, 0x00), data => LoggingParseVarData_Standard(data, 0, typeof(float))),
                        new LoggingVariable("State 0 Measured Delay", "248-65-3", () => LoggingGetVarData_CmdStandard(248, (byte)0x41, 0x00, 0x03, 0x00, 0x01, 0x00), data => LoggingParseVarData_Standard(data, 4, typeof(float))),
                    }
                });
            }

            // Statistics depends only on `Features.Statistics`, not on `Pulsing`. When both flags
            // are set, this category follows the Pulsing one.
            if (Features.Statistics)
            {
                // All 40 entries share one 248/0x3C request with payload 0x00 and read 4-byte
                // fields from a reply of at least 160 bytes: State 1 at 0–60, State 0 at 64–124,
                // pulsing frequency at 128–140 and pulsing duty cycle at 144–156. Each group of
                // four is min, max, average and standard deviation, and each state block runs
                // forward, reflected and delivered power, then frequency. For example, State 0 Avg
                // Reflected Power is at 64 + 16 + 8 = 88. Power fields go through
                // `LoggingParseVarData_PowerStatistics`, and the rest are read as raw uint.
                LoggingEntries.Add(new LoggingCategory("Statistics")
                {
                    LoggingEntries = new List<LoggingEntry>
                    {
                        new LoggingVariable("State 1 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 0)),
                        new LoggingVariable("State 1 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 4)),
                        new LoggingVariable("State 1 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 8)),
                        new LoggingVariable("State 1 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 12)),
                        new LoggingVariable("State 1 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 16)),
                        new LoggingVariable("State 1 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 20)),
                        new LoggingVariable("State 1 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 24)),
                        new LoggingVariable("State 1 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 28)),
                        new LoggingVariable("State 1 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 32)),
                        new LoggingVariable("State 1 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 36)),
                        new LoggingVariable("State 1 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 40)),
                        new LoggingVariable("State 1 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 44)),
                        new LoggingVariable("State 1 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 48, typeof(uint))),
                        new LoggingVariable("State 1 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 52, typeof(uint))),
                        new LoggingVariable("State 1 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 56, typeof(uint))),
                        new LoggingVariable("State 1 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 60, typeof(uint))),
                        new LoggingVariable("State 0 Min Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 64)),
                        new LoggingVariable("State 0 Max Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 68)),
                        new LoggingVariable("State 0 Avg Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 72)),
                        new LoggingVariable("State 0 Std Dev Sample Forward Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 76)),
                        new LoggingVariable("State 0 Min Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 80)),
                        new LoggingVariable("State 0 Max Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 84)),
                        new LoggingVariable("State 0 Avg Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 88)),
                        new LoggingVariable("State 0 Std Dev Sample Reflected Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 92)),
                        new LoggingVariable("State 0 Min Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 96)),
                        new LoggingVariable("State 0 Max Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 100)),
                        new LoggingVariable("State 0 Avg Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 104)),
                        new LoggingVariable("State 0 Std Dev Sample Delivered Power", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_PowerStatistics(data, 108)),
                        new LoggingVariable("State 0 Min Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 112, typeof(uint))),
                        new LoggingVariable("State 0 Max Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 116, typeof(uint))),
                        new LoggingVariable("State 0 Avg Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 120, typeof(uint))),
                        new LoggingVariable("State 0 Std Dev Sample Frequency", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 124, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 128, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 132, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 136, typeof(uint))),
                        new LoggingVariable("Pulsing Frequency Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 140, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Min Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 144, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Max Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 148, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Avg Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 152, typeof(uint))),
                        new LoggingVariable("Pulsing Duty Cycle Std Dev Sample", "248-60", () => LoggingGetVarData_CmdStandard(248, (byte)0x3C, 0x00), data => LoggingParseVarData_Standard(data, 156, typeof(uint))),
                    }
                });
            }
        }

        #region Base RF Generator

        /// <summary>
        /// Sends command 44 with a 5-byte payload, a one-byte state code followed by the 4-byte
        /// frequency, and returns the `Comm.Execute` result code without reading any reply.
        /// </summary>
        public virtual int SetMinimumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)44);
            // State 1 maps to code 1, state 0 to code 2 and any other value to 0, so
            // `SetMinimumTuningFrequency(0, f)` sends 0x02 before the frequency. The S1 and S0
            // logging requests (146, 158, 248-6, 248-7) use the same 1 and 2 codes.
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0x00);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Has the same payload layout and state mapping as `SetMinimumTuningFrequency` but uses
        /// command 45. Keeping the two mappings identical keeps both limits addressed to the same
        /// state.
        /// </summary>
        public virtual int SetMaximumTuningFrequency(int state, uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)45);
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0x00);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd);
        }

        #endregion

        #region 7434754-A00

        /// <summary>
        /// Writes the slew rate as a 2-byte payload under command 87 with subcommand 0xA8.
        /// `SetAltZOuterLoopMultiplier` uses the same subcommand under command 118, so only the
        /// command byte separates the two writes. The matching getter reads the slew rate back
        /// through command 207.
        /// </summary>
        public virtual int SetAltZOuterLoopMultiplierSlewRate(ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)87);
            cmd.SubCommand = (byte)0xA8;
            // Remaining passed into command
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Writes three 2-byte times under 118/0x3A, always in the order State 1, State 0, off
        /// state, 6 bytes in all. `GetPowerEdgeRampTime` decodes its reply in the same order at
        /// offsets 0, 2 and 4, so reordering the writes here needs the same change there.
        /// </summary>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0x3A;
            // Remaining passed into command
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(offStateTime);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 118/0x83 carries a 2-byte state code (1→1, 0→2, anything else→0) followed by
        /// magnitude and angle as 4-byte floats, 10 bytes in total. Unlike the tuning-frequency
        /// setters, the state code is written as a ushort, not a byte.
        /// </summary>
        public virtual int SetReflectionCoefficient(int state, float gammaMagnitude, float gammaAngle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0x83;
            cmd.WriteUShort((ushort)(state == 1 ? 1 : state == 0 ? 2 : 0));
            cmd.WriteFloat(gammaMagnitude);
            cmd.WriteFloat(gammaAngle);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 118/0xA5 carries a 2-byte state code and a 4-byte time. Here state 0 maps to 0
        /// and every other value to 1, so state 0 sends 0 rather than the 2 used by the other
        /// state-based methods. `GetFrequencyTuningMaxTime` applies this same mapping.
        /// </summary>
        public virtual int SetFrequencyTuningMaxTime(int state, uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0xA5;
            cmd.WriteUShort((ushort)(state == 0 ? 0 : 1));
            cmd.WriteUInt(time);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 118/0xA7 with the delay as its only 2-byte payload; no state selector is sent.
        /// </summary>
        public virtual int SetRailLoopDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0xA7;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Command 118/0xA8 with a 2-byte multiplier. `GetAltZOuterLoopMultiplier` reads it back
        /// through 248/0xA8 with no payload.
        /// </summary>
        public virtual int SetAltZOuterLoopMultiplier(ushort mulitplier)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)118);
            cmd.SubCommand = 0xA8;
            cmd.WriteUShort(mulitplier);
            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sends the named minimum-frequency command with the same one-byte state code as the
        /// setter, then decodes a uint from the first 4 reply bytes. `frequency` is a ref argument
        /// that is never preset, so on any result other than `RFG_OK` the caller's value is left
        /// exactly as passed in.
        /// </summary>
        public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(Command.FREQUENCY_TUNING_MINIMUM_FREQUENCY);
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0x00);
            int result = Comm.Execute(cmd);
            // Any non-OK code is returned before `ReceivedData` is read, so decoding happens only
            // after a successful exchange. Every getter in this class uses the same guard.
            if (result != RFGenerator.RFG_OK) return result;
            // `BitConverter` decodes in the host byte order, so on a little-endian host reply
            // bytes 40 42 0F 00 give 1000000. A reply shorter than 4 bytes makes it throw instead
            // of returning a result code.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Mirrors `GetMinimumTuningFrequency` with the maximum-frequency command; on failure
        /// `frequency` is likewise left as the caller passed it.
        /// </summary>
        public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(Command.FREQUENCY_TUNING_MAXIMUM_FREQUENCY);
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0x00);
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the slew rate through command 207 with subcommand 0xA8 and a 2-byte zero payload,
        /// decoding a ushort at offset 0. `rate` is set to 0 first, so after a failed `Execute` it
        /// still reads 0. Only the return code tells a real zero apart from a failure.
        /// </summary>
        public virtual int GetAltZOuterLoopMultiplierSlewRate(out ushort rate)
        {
            rate = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 0xA8;
            // Remaining passed into command
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Reads the three ramp times through 248/0x3A with the single payload byte 0x01. All
        /// outputs start at 0 and are filled only on `RFG_OK`. The reply needs at least 6 bytes.
        /// For example, on a little-endian host the bytes 10 00 20 00 05 00 give State 1 = 16,
        /// State 0 = 32 and off state = 5.
        /// </summary>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x3A;
            // Remaining passed into command
            cmd.WriteByte(0x01);
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return result;
        }

        /// <summary>
        /// Overrides the base reader to use 248/0x41 with a ushort source selector of 0 followed by
        /// a ushort 2. The reply holds a uint frequency at 0 and a ushort duty cycle at 4. Both are
        /// returned raw, while the PSYNC-IN logging entries read the same offsets and multiply by
        /// 0.1. Both outputs stay 0 if `Execute` fails.
        /// </summary>
        public override int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x41;
            // Remaining passed into command
            cmd.WriteUShort(0x00);
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            // The duty cycle starts right after the 4-byte frequency, so the reply must hold at
            // least 6 bytes.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Identical to the PSYNC-IN reader except that the selector is 1; the reply layout is the
        /// same, with a uint at 0 and a ushort at 4.
        /// </summary>
        public override int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x41;
            // Remaining passed into command
            cmd.WriteUShort(0x01);
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Selector 2 reads the PSYNC-IN burst measurements with the same reply layout; the three
        /// overrides differ only in this selector value.
        /// </summary>
        public override int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x41;
            // Remaining passed into command
            cmd.WriteUShort(0x02);
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Sends selector 3 followed by a ushort 1, not the 2 sent by the three frequency and
        /// duty-cycle readers. The reply is also different: two 4-byte floats, the State 1 delay at
        /// 0 and the State 0 delay at 4. These match the offsets the two "248-65-3" logging entries
        /// read. Both delays are 0 after a failure.
        /// </summary>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x41;
            // Remaining passed into command
            cmd.WriteUShort(0x03);
            cmd.WriteUShort(1);

            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;

            state1Delay = BitConverter.ToSingle(cmd.ReceivedData, 0);

            state0Delay = BitConverter.ToSingle(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Sends the 2-byte state code (1→1, 0→2, anything else→0) with 248/0x83 and reads
        /// magnitude and angle as floats at 0 and 4, the order `SetReflectionCoefficient` writes
        /// them. Both outputs are 0 on failure, so a zero magnitude alone does not show that the
        /// read succeeded.
        /// </summary>
        public virtual int GetReflectionCoefficient(int state, out float gammaMagnitude, out float gammaAngle)
        {
            gammaMagnitude = 0;
            gammaAngle = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x83;
            cmd.WriteUShort((ushort)(state == 1 ? 1 : state == 0 ? 2 : 0));
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;

            gammaMagnitude = BitConverter.ToSingle(cmd.ReceivedData, 0);

            gammaAngle = BitConverter.ToSingle(cmd.ReceivedData, 4);

            return result;
        }

        /// <summary>
        /// Uses the same 0/1 state mapping as `SetFrequencyTuningMaxTime` and decodes a uint at
        /// offset 0. Although `time` is a ref argument, it is zeroed first, so after a failure it
        /// holds 0 rather than the caller's value. The tuning-frequency getters, by contrast, leave
        /// their ref argument untouched.
        /// </summary>
        public virtual int GetFrequencyTuningMaxTime(int state, ref uint time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0xA5;
            cmd.WriteUShort((ushort)(state == 0 ? 0 : 1));
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sends 248/0xA7 with only the subcommand and no payload, reads the 2-byte delay at offset
        /// 0, and leaves `delay` at 0 on failure.
        /// </summary>
        public virtual int GetRailLoopDelay(out ushort delay)
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0xA7;
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Sends 248/0xA8 with no payload and reads a ushort at offset 0, the read side of the
        /// 118/0xA8 write in `SetAltZOuterLoopMultiplier`. The slew rate that shares subcommand
        /// 0xA8 is read through command 207 instead.
        /// </summary>
        public virtual int GetAltZOuterLoopMultiplier(out ushort multiplier)
        {
            multiplier = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0xA8;
            int result = Comm.Execute(cmd);
            if (result != RFGenerator.RFG_OK) return result;
            multiplier = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion
    }
}
