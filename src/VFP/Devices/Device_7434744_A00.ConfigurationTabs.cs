/*
 * Builds the WinForms controls that make up this device's configuration tabs. Every method creates
 * new controls on each call and passes the device itself into each one. Simple tabs return a
 * single control. Composite tabs place half-width panels in flow layouts, or gather pages into a
 * sub-tab container. The Features flags decide which panels and pages appear. The pulsing and
 * frequency tabs get their pages by calling the sub-tab builder methods below, so a derived class
 * that overrides a builder also changes what the parent tab shows.
 */
using System.Windows.Forms;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00
    {
        /// <summary>
        /// Returns a single network control with no layout wrapper around it.
        /// </summary>
        protected override Control GetNetworkTabControl()
        {
            return new Forms.Configuration.Network.NetworkControl(this);
        }

        /// <summary>
        /// Like the network tab, this tab is one control built directly around the device.
        /// </summary>
        protected override Control GetWatchDogTabControl()
        {
            return new Forms.Configuration.Watchdog.WatchdogControl(this);
        }

        /// <summary>
        /// The power limits tab shows only the correction-coefficient control.
        /// </summary>
        protected override Control GetPowerLimitsTabControl()
        {
            return new Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl(this);
        }

        /// <summary>
        /// Declared virtual here rather than overridden, so derived device classes can replace this
        /// tab's content. Panels are laid out left to right in this order: high-level ramping,
        /// low-level ramping (only with dual pulsing), then ramping memory mode.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            var tabLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
            tabLayout.FlowDirection = FlowDirection.LeftToRight;

            // One control type serves both recipe levels. The integer State assigned before adding
            // it is the only thing that tells the two instances apart.
            var multiLvlPulsingHighState = new Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
            multiLvlPulsingHighState.State = (int)RecipeState.HighLevel;
            tabLayout.AddControl(multiLvlPulsingHighState, Forms.Common.WidthAdjust.HalfWidth);

            // Without dual pulsing, the tab has just two panels: the high-level ramping panel and
            // the memory mode panel.
            if (Features.DualPulsing)
            {
                var multiLvlPulsingLowState = new Forms.Configuration.SetpointRamping.SetPointRampingMultiLevelPulsingControl(this);
                multiLvlPulsingLowState.State = (int)RecipeState.LowLevel;
                tabLayout.AddControl(multiLvlPulsingLowState, Forms.Common.WidthAdjust.HalfWidth);
            }

            // The memory mode panel is always added and always last, whatever the feature flags
            // are.
            var rampMemoryMode = new Forms.Configuration.SetpointRamping.RampingMemoryConfigurationModeControl(this);
            tabLayout.AddControl(rampMemoryMode, Forms.Common.WidthAdjust.HalfWidth);

            return tabLayout;
        }

        protected override Control GetRTCTabControl()
        {
            return new Forms.Configuration.RTC.RTCControl(this);
        }

        /// <summary>
        /// Puts the arc configuration and arc status panels in a centered, left-to-right layout,
        /// configuration first. This is the only layout in this part that sets Alignment.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            Control retVal;

            var tabLayout = new Forms.Configuration.ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = Forms.Common.PanelAlignment.Center,
            };

            var arcConfiguration = new Forms.Configuration.ArcManagement.ArcConfigurationControl(this);
            tabLayout.AddControl(arcConfiguration, Forms.Common.WidthAdjust.HalfWidth);

            var arcStatus = new Forms.Configuration.ArcManagement.ArcStatusControl(this);
            tabLayout.AddControl(arcStatus, Forms.Common.WidthAdjust.HalfWidth);

            retVal = tabLayout;
            return retVal;
        }

        protected override Control GetCexTabControl()
        {
            return new Forms.Configuration.CEX.CexControl(this);
        }

        /// <summary>
        /// Builds all three sub-tab pages eagerly by calling their builders before AddTab. All
        /// three pass false as the last argument, while the conditional frequency pages pass true.
        /// </summary>
        protected override Control GetPulsingTabControl()
        {
            var tabControl = new Forms.Configuration.ConfigurationSubTabControl();
            // The builders are protected overrides, so calls made here reach the most-derived
            // implementation.
            tabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            tabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);
            tabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl(), false);

            return tabControl;
        }

        /// <summary>
        /// Stacks panels top-down in two groups. The first group is mode, simultaneous send and
        /// ramp. The second group is sync delay, slave, output and measurement delays.
        /// </summary>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            var tabLayout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var pulsingMode = new Forms.Configuration.Pulsing.PulsingModeControl(this);
            tabLayout.AddControl(pulsingMode, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingParametersSimultaneousSend = new Forms.Configuration.Pulsing.PulsingParametersSimultaneousSendControl(this);
            tabLayout.AddControl(pulsingParametersSimultaneousSend, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingRamp = new Forms.Configuration.Pulsing.PulsingRampControl(this);
            tabLayout.AddControl(pulsingRamp, Forms.Common.WidthAdjust.HalfWidth);

            // This break divides the two groups, so moving a panel across this line changes which
            // group it is placed in.
            tabLayout.AddFlowBreakDummy();

            var syncDelayDual = new Forms.Configuration.Pulsing.SyncDelayDualPulsingControl(this);
            tabLayout.AddControl(syncDelayDual, Forms.Common.WidthAdjust.HalfWidth);

            var slaveDual = new Forms.Configuration.Pulsing.SlaveDualPulsingControl(this);
            tabLayout.AddControl(slaveDual, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingOutput = new Forms.Configuration.Pulsing.PulsingOutputControl(this);
            tabLayout.AddControl(pulsingOutput, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingMeasurementDelaysControl = new Forms.Configuration.Pulsing.PulseMeasurementDelaysControl(this);
            tabLayout.AddControl(pulsingMeasurementDelaysControl, Forms.Common.WidthAdjust.HalfWidth);

            return tabLayout;
        }

        /// <summary>
        /// Uses the auto-refresh layout base, which is set up through its Flow property rather than
        /// FlowDirection. Threshold and measured parameters come before the break; fault status and
        /// capabilities come after it.
        /// </summary>
        protected override Control GetPulsingStatusSubTabControl()
        {
            var layout = new Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            var pulseWarningErrorThreshold = new Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl(this);
            layout.AddControl(pulseWarningErrorThreshold, Forms.Common.WidthAdjust.HalfWidth);
            var measuredPulsingParameters = new Forms.Configuration.Pulsing.MeasuredPulsingParametersControl(this);
            layout.AddControl(measuredPulsingParameters, Forms.Common.WidthAdjust.HalfWidth);

            layout.AddFlowBreakDummy();

            var pulseWarningFaultStatus = new Forms.Configuration.Pulsing.PulseWarningFaultStatusControl(this);
            layout.AddControl(pulseWarningFaultStatus, Forms.Common.WidthAdjust.HalfWidth);
            var pulsingCapabilities = new Forms.Configuration.Pulsing.PulsingCapabilitiesControl(this);
            layout.AddControl(pulsingCapabilities, Forms.Common.WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// Places the power edge-ramping panel and then the frequency edge-ramping panel left to
        /// right, with no feature checks.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            var layout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            var powerDual = new Forms.Configuration.Pulsing.PowerEdgeRampingDualPulsingControl(this);
            layout.AddControl(powerDual, Forms.Common.WidthAdjust.HalfWidth);
            var freqDual = new Forms.Configuration.Pulsing.FrequencyEdgeRampingDualPulsingControl(this);
            layout.AddControl(freqDual, Forms.Common.WidthAdjust.HalfWidth);

            return layout;
        }

        /// <summary>
        /// Basic is always present. Advanced, Fast Ignition and Model Based appear only when Tuning
        /// is set. For example, with Tuning false and FastIgnition true, the tab holds only Basic.
        /// </summary>
        protected override Control GetFrequencyTabControl()
        {
            var tabControl = new Forms.Configuration.ConfigurationSubTabControl();
            tabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            if (Features.Tuning)
            {
                // The Advanced page comes from the virtual builder, so derived classes can change
                // it.
                tabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);

                if (Features.FastIgnition)
                {
                    // This page is constructed inline rather than through a builder method, so a
                    // derived class can only change it by overriding this whole method.
                    tabControl.AddTab("Fast Ignition", new Forms.Configuration.Frequency.FastIgnitionTuningStepBoundsControl(this), true);
                }

                // This check is independent of FastIgnition, so Model Based can appear with or
                // without the Fast Ignition page, as long as Tuning is set.
                if (Features.TuningAlgorithm8)
                {
                    tabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl(), true);
                }
            }

            return tabControl;
        }

        /// <summary>
        /// There are two branches. With dual pulsing, a state-dependent layout holds memory/ramp
        /// panels for both the high and low levels. Without it, a plain page layout holds one
        /// memory/ramp panel. In both branches the tuning and gamma panels are added only when
        /// Tuning is set.
        /// </summary>
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            if (Features.DualPulsing)
            {
                var layout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
                layout.Flow = FlowDirection.LeftToRight;

                // These instances differ only by State: a is high level and b is low level. Both
                // are added before any tuning panel.
                var subControla = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                subControla.State = (int)RecipeState.HighLevel;
                var subControlb = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                subControlb.State = (int)RecipeState.LowLevel;
                layout.AddControl(subControla, Forms.Common.WidthAdjust.HalfWidth);
                layout.AddControl(subControlb, Forms.Common.WidthAdjust.HalfWidth);
                // In this branch no flow break comes before the tuning panels, unlike the
                // single-level branch.
                if (Features.Tuning)
                {
                    var subControl2 = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingControl(this);
                    layout.AddControl(subControl2, Forms.Common.WidthAdjust.HalfWidth);
                    var subControl3 = new Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl(this);
                    layout.AddControl(subControl3, Forms.Common.WidthAdjust.HalfWidth);
                }

                return layout;
            }
            else
            {
                // FlowDirection is not set here, so this layout uses whatever default its own
                // class gives it.
                var layout = new Forms.Configuration.ConfigurationPageFlowLayout();

                // State is never assigned here, so the control keeps its own default level.
                var subControl1 = new Forms.Configuration.Frequency.FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                layout.AddControl(subControl1, Forms.Common.WidthAdjust.HalfWidth);

                if (Features.Tuning)
                {
                    // The break is added only when tuning panels follow it, so a layout without
                    // Tuning never ends with a trailing break.
                    layout.AddFlowBreakDummy();

                    var subControl2 = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingControl(this);
                    layout.AddControl(subControl2, Forms.Common.WidthAdjust.HalfWidth);

                    var subControl3 = new Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl(this);
                    layout.AddControl(subControl3, Forms.Common.WidthAdjust.HalfWidth);
                }

                return layout;
            }
        }

        /// <summary>
        /// Both branches add the same eight panels in the same order, with a break after the fifth.
        /// Only the container differs, along with how its top-down direction is set (Flow or
        /// FlowDirection). The typed locals are declared once and shared by both branches.
        /// </summary>
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            Forms.Configuration.Frequency.IgnitionModeControl subControl;
            Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl subControl1;
            Forms.Configuration.Frequency.FrequencyStepGainControl subControl2;
            Forms.Configuration.Frequency.FrequencyTuningModeControl subControl3;
            Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl subControl4;
            Forms.Configuration.Frequency.SweepParametersFreqStepDirectionMultiLevelPulsingControl subControl5;
            Forms.Configuration.Frequency.FrequencySkipControl subControl6;
            Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl subControl7;

            // Dual pulsing selects the state-dependent layout base. That is the only difference
            // from the other branch.
            if (Features.DualPulsing)
            {
                var layout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = FlowDirection.TopDown };

                subControl = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                layout.AddControl(subControl, Forms.Common.WidthAdjust.HalfWidth);
                subControl1 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(subControl1, Forms.Common.WidthAdjust.HalfWidth);
                subControl2 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                layout.AddControl(subControl2, Forms.Common.WidthAdjust.HalfWidth);
                subControl3 = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                layout.AddControl(subControl3, Forms.Common.WidthAdjust.HalfWidth);
                subControl4 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(subControl4, Forms.Common.WidthAdjust.HalfWidth);

                // This break separates ignition, step, gain, tuning mode and mask time from sweep,
                // skip and tune delay.
                layout.AddFlowBreakDummy();
                subControl5 = new Forms.Configuration.Frequency.SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                layout.AddControl(subControl5, Forms.Common.WidthAdjust.HalfWidth);
                subControl6 = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                layout.AddControl(subControl6, Forms.Common.WidthAdjust.HalfWidth);
                subControl7 = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                layout.AddControl(subControl7, Forms.Common.WidthAdjust.HalfWidth);

                return layout;
            }
            else
            {
                // Same sequence as the dual-pulsing branch, built on the plain page layout. A
                // panel added to only one branch would make the two layouts differ.
                var layout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

                subControl = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                layout.AddControl(subControl, Forms.Common.WidthAdjust.HalfWidth);
                subControl1 = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                layout.AddControl(subControl1, Forms.Common.WidthAdjust.HalfWidth);
                subControl2 = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                layout.AddControl(subControl2, Forms.Common.WidthAdjust.HalfWidth);
                subControl3 = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                layout.AddControl(subControl3, Forms.Common.WidthAdjust.HalfWidth);
                subControl4 = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                layout.AddControl(subControl4, Forms.Common.WidthAdjust.HalfWidth);

                // This break must stay at the same position as the one in the dual-pulsing branch
                // so both variants group the panels the same way.
                layout.AddFlowBreakDummy();
                subControl5 = new Forms.Configuration.Frequency.SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                layout.AddControl(subControl5, Forms.Common.WidthAdjust.HalfWidth);
                subControl6 = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                layout.AddControl(subControl6, Forms.Common.WidthAdjust.HalfWidth);
                subControl7 = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                layout.AddControl(subControl7, Forms.Common.WidthAdjust.HalfWidth);

                return layout;
            }
        }
    }
}
