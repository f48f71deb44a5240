/*
 * Builds the configuration tab pages for this device as Windows Forms control trees. Each
 * Get…TabControl method creates new controls on every call and hands each child control this
 * device instance. Which controls appear depends on Features flags, AppStatus.VFP_MODE and the PIN
 * character checked in the pulsing configuration page. GetPulsingTabControl builds its page from
 * the three pulsing sub-tab methods, and GetRecipeTabControl builds its page around the form
 * returned by GetEditRecipeForm.
 */
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Main.Input;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00
    {
        /// <summary>
        /// Both branches build a container, so a caller sees only Control. The steady-state
        /// threshold control is added in each case, so the page is never empty. For example, a
        /// dual-pulsing unit that is not in AE mode gets a base layout holding just that one
        /// control.
        /// </summary>
        protected virtual System.Windows.Forms.Control GetFrequencyModelBasedSubTabControl()
        {
            // Dual-pulsing units wrap the same controls in a state-dependent base layout. Other
            // units get a plain top-down flow layout. Both branches add the steady-state control
            // first and the ALTEVEL-only control second, so the order on screen matches.
            if (Features.DualPulsing)
            {
                ConfigurationDualPulseStateDependentFlowLayoutBase baseControl = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                // The control receives this device instance, as does every child control built in
                // this file.
                ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl steadyState = new ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
                baseControl.AddControl(steadyState);

                // The ALTEVEL variables control is added only when the application runs in ALTEVEL
                // mode; in other modes this page shows only the steady-state thresholds.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl variables = new ModelBasedMultiLevelPulsingAEControl(this);
                    baseControl.AddControl(variables);
                }

                return baseControl;
            }
            else
            {
                ConfigurationPageFlowLayout outerFlowLayout = new ConfigurationPageFlowLayout();
                // Dock and FlowDirection are set explicitly only in this branch. The dual-pulsing
                // base layout keeps whatever defaults its own type gives it.
                outerFlowLayout.Dock = System.Windows.Forms.DockStyle.None;
                outerFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl steadyState = new ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(this);
                outerFlowLayout.AddControl(steadyState);

                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl variables = new ModelBasedMultiLevelPulsingAEControl(this);
                    outerFlowLayout.AddControl(variables);
                }
                return outerFlowLayout;
            }
        }

        /// <summary>
        /// The sub-tabs appear in the order of the AddTab calls. Each call to this method runs all
        /// three builders again, so the returned tree holds new controls each time.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            subTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());
            subTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl());
            return subTabControl;
        }

        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // One constant sets the width of every control on this page, so changing it resizes
            // all of them together.
            const Forms.Common.WidthAdjust WA = Forms.Common.WidthAdjust.HalfWidth;

            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            flowLayout.AddControl(pulsingModeControl, WA);

            PulsingParametersTenthsSimultaneousSendControl pulsingParametersTenthsSimultaneousSend = new PulsingParametersTenthsSimultaneousSendControl(this);
            flowLayout.AddControl(pulsingParametersTenthsSimultaneousSend, WA);

            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            flowLayout.AddControl(syncDelayDualPulsingControl, WA);

            PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
            flowLayout.AddControl(pulsingRampControl, WA);

            // The flow break splits the page into two groups of four. Mode, parameters, sync delay
            // and ramp come before it. Slave, output, measurement delays and the chosen sync
            // output delay come after it.
            flowLayout.AddFlowBreakDummy();

            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            flowLayout.AddControl(slaveDualPulsingControl, WA);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            flowLayout.AddControl(pulsingOutputControl, WA);

            PulseMeasurementDelaysFreqModeControl pulseMeasurementDelaysFreqModeControl = new PulseMeasurementDelaysFreqModeControl(this);
            flowLayout.AddControl(pulseMeasurementDelaysFreqModeControl, WA);

            // Exactly one sync output delay control is added, chosen by whether PIN[8] equals 'M'.
            // Any other character, including lowercase 'm', selects the Delay1 control.
            if (PIN[8] == 'M')
            {
                PulseSyncOutputDelay3Control pulseSyncOutputDelay3Control = new PulseSyncOutputDelay3Control(this);
                flowLayout.AddControl(pulseSyncOutputDelay3Control, WA);
            }
            else
            {
                PulseSyncOutputDelay1Control pulseSyncOutputDelay1Control = new PulseSyncOutputDelay1Control(this);
                flowLayout.AddControl(pulseSyncOutputDelay1Control, WA);
            }
            return flowLayout;
        }

        /// <summary>
        /// Holds six controls split three and three by a flow break. It uses
        /// ConfigurationAutoRefreshFlowLayoutBase instead of ConfigurationPageFlowLayout, and its
        /// direction is set through the Flow property in an object initializer rather than
        /// FlowDirection.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
        {
            const Forms.Common.WidthAdjust WA = Forms.Common.WidthAdjust.HalfWidth;
            ConfigurationAutoRefreshFlowLayoutBase flowLayout = new ConfigurationAutoRefreshFlowLayoutBase { Flow = System.Windows.Forms.FlowDirection.TopDown };

            PulseWarningErrorThresholdPSyncBurstControl pulseWarningErrorThresholdPSyncBurst = new PulseWarningErrorThresholdPSyncBurstControl(this);
            flowLayout.AddControl(pulseWarningErrorThresholdPSyncBurst, WA);

            PSyncExpectedParametersControl pSyncExpectedParametersControl = new PSyncExpectedParametersControl(this);
            flowLayout.AddControl(pSyncExpectedParametersControl, WA);

            MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control measuredPulsingParametersPSyncBurst = new MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(this);
            flowLayout.AddControl(measuredPulsingParametersPSyncBurst, WA);

            flowLayout.AddFlowBreakDummy();

            PulseWarningFaultStatusControl pulseWarningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            flowLayout.AddControl(pulseWarningFaultStatusControl, WA);

            PulseWarningFaultStatusPsyncBurstControl pulseWarningFaultStatusPsyncBurst = new PulseWarningFaultStatusPsyncBurstControl(this);
            flowLayout.AddControl(pulseWarningFaultStatusPsyncBurst, WA);

            PulsingCapabilitiesControl pulsingCapabilitiesControl = new PulsingCapabilitiesControl(this);
            flowLayout.AddControl(pulsingCapabilitiesControl, WA);

            return flowLayout;
        }

        /// <summary>
        /// Lays out left to right. The two edge-ramping controls always come first, then the
        /// optional PulseModulation, PulseBoost and DualPulsing controls in that order, then four
        /// fixed controls. For example, with only PulseBoost enabled the page holds seven controls,
        /// and with all three flags it holds nine.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            const Forms.Common.WidthAdjust WA = Forms.Common.WidthAdjust.HalfWidth;

            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();
            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingOffStateControl pulsingPowerEdgeRampingDualPulsingOffState = new PowerEdgeRampingDualPulsingOffStateControl(this);
            flowLayout.AddControl(pulsingPowerEdgeRampingDualPulsingOffState, WA);

            FrequencyEdgeRampingDualPulsingControl pulsingFrequencyEdgeRampingDualPulsing = new FrequencyEdgeRampingDualPulsingControl(this);
            flowLayout.AddControl(pulsingFrequencyEdgeRampingDualPulsing, WA);

            if (Features.PulseModulation)
            {
                PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                flowLayout.AddControl(pulseModulationControl, WA);
            }

            if (Features.PulseBoost)
            {
                PulseBoostControl pulseBoostControl = new PulseBoostControl(this);
                flowLayout.AddControl(pulseBoostControl, WA);
            }

            if (Features.DualPulsing)
            {
                SplitCWControl splitCWControl = new SplitCWControl(this);
                flowLayout.AddControl(splitCWControl, WA);
            }

            AdjustedDriveStartControl adjustedDriveStart = new AdjustedDriveStartControl(this);
            flowLayout.AddControl(adjustedDriveStart, WA);

            HoldFrequencyState1Control holdFrequencyState1 = new HoldFrequencyState1Control(this);
            flowLayout.AddControl(holdFrequencyState1, WA);

            SetpointStateSyncingControl setpointStateSyncing = new SetpointStateSyncingControl(this);
            flowLayout.AddControl(setpointStateSyncing, WA);

            DriveStateDeterminationControl driveStateDetermination = new DriveStateDeterminationControl(this);
            flowLayout.AddControl(driveStateDetermination, WA);

            return flowLayout;
        }

        /// <summary>
        /// Both PIN views are read-only controls, each on its own sub-tab: Primary first, then
        /// Extended. Both calls pass false as the third AddTab argument.
        /// </summary>
        protected override System.Windows.Forms.Control GetPINTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl pinControl = new PINReadOnlyControl(this);
            subTabControl.AddTab("Primary PIN", pinControl, false);

            ExtendedPINReadOnlyControl extendedPinControl = new ExtendedPINReadOnlyControl(this);
            subTabControl.AddTab("Extended PIN", extendedPinControl, false);

            return subTabControl;
        }

        /// <summary>
        /// With DualPulsing off the page shows two controls: the State 1 table and ramping memory.
        /// With it on, a State 0 table is placed between them, making three.
        /// </summary>
        protected virtual System.Windows.Forms.Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();

            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            flowLayout.Alignment = VFP.Forms.Common.PanelAlignment.Center;  // Center the 1st flow panel

			// =============================================
            // State dependends ramping configuration tables
            // =============================================
            SetPointRampingMultiLevelPulsingControl setPointRampingMultiLevelPulsing = new SetPointRampingMultiLevelPulsingControl(this);
            // State is assigned before AddControl, so the table carries its state number when it
            // is placed.
            setPointRampingMultiLevelPulsing.State = 1;
            flowLayout.AddControl(setPointRampingMultiLevelPulsing, Forms.Common.WidthAdjust.HalfWidth);

			// ==============================
            // DualPulsing - idle state ramps
            // ==============================
            if (Features.DualPulsing)
            {
                // DualPulse controllers have an additional set of ramps for state 0
                SetPointRampingMultiLevelPulsingControl setPointRampingMultiLevelPulsingState1 = new SetPointRampingMultiLevelPulsingControl(this);
                // The variable is named State1 but is given State 0, so it is the second table on
                // the page.
                setPointRampingMultiLevelPulsingState1.State = 0;
                flowLayout.AddControl(setPointRampingMultiLevelPulsingState1, Forms.Common.WidthAdjust.HalfWidth);
            }

            // ===============
            // Ramping memory
            // ===============
            RampingMemoryConfigurationModeControl rampingMemoryConfigurationModeControl = new RampingMemoryConfigurationModeControl(this);
            // Ramping memory is added last in both cases, so it always follows the ramping tables.
            flowLayout.AddControl(rampingMemoryConfigurationModeControl, Forms.Common.WidthAdjust.HalfWidth);


            return flowLayout;
        }

        /// <summary>
        /// The port control is returned directly, with no layout around it. Units with the MicroUSB
        /// feature get the USB variant and all others get the standard one.
        /// </summary>
        protected override System.Windows.Forms.Control GetSerialPortTabControl()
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

        protected virtual System.Windows.Forms.Control GetRecipeTabControl()
        {
            // GetEditRecipeForm is called once per page build, so each RecipeControl receives its
            // own new form object.
            return new RecipeControl(this,GetEditRecipeForm());
        }

        /// <summary>
        /// Always returns a new EditRecipeDualPulsingFinalOutputForm for this device, typed as
        /// ElvoZo. No feature flag changes this choice.
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        protected override System.Windows.Forms.Control GetIMDTabControl()
        {
            // A single IMD control fills the whole tab, with no flow layout or sub-tabs.
            return new Forms.Configuration.IMD.IMDControl(this);
        }

        protected override System.Windows.Forms.Control GetArcManagementTabControl()
        {
            // Both branches add a configuration control followed by a status control at half
            // width, so the page always holds exactly two controls.
            ConfigurationPageFlowLayout flowLayout = new ConfigurationPageFlowLayout();

            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            flowLayout.Alignment = VFP.Forms.Common.PanelAlignment.Center;  // Center the 1st flow panel

            // CustomArcManagement selects the extended before-fault configuration and cumulative
            // status pair. Without it, the reflected-power-threshold configuration and plain
            // status pair are used.
            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomExtendedBeforeFaultControl arcConfigurationControl = new ArcConfigurationCustomExtendedBeforeFaultControl(this);
                flowLayout.AddControl(arcConfigurationControl, Forms.Common.WidthAdjust.HalfWidth);

                ArcStatusCumulativeBeforeFaultControl arcStatusControl = new ArcStatusCumulativeBeforeFaultControl(this);
                flowLayout.AddControl(arcStatusControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationReflectedPowerThresholdControl arcConfigurationControl = new ArcConfigurationReflectedPowerThresholdControl(this);
                flowLayout.AddControl(arcConfigurationControl, Forms.Common.WidthAdjust.HalfWidth);

                ArcStatusControl arcStatusControl = new ArcStatusControl(this);
                flowLayout.AddControl(arcStatusControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            return flowLayout;
        }

        protected override System.Windows.Forms.Control GetUserCardTabControl()
        {
            // The user card tab is a single readback filter configuration control, returned
            // directly.
            return new UserReadbackFilterConfigControl(this);
        }

        protected override System.Windows.Forms.Control GetReflectedPowerTimerTabControl()
        {
            // Returns one reflected power timer control as the whole tab, creating a new one on
            // each call.
            return new ReflectedPowerTimerControl(this);
        }

        protected override System.Windows.Forms.Control GetRTCTabControl()
        {
            // Returns one new RTC control per call as the whole tab, with no surrounding layout.
            return new RTCControl(this);
        }

        protected override System.Windows.Forms.Control GetCexTabControl()
        {
            // Returns one new CEX control per call as the whole tab, built like the other
            // single-control tabs above.
            return new CexControl(this);
        }
    }
}
