/*
 * Builds the WinForms control trees for the setpoint ramping, RTC, arc management, pulsing and
 * frequency configuration tabs of this device. Most builders create a flow layout or sub-tab
 * container, create group controls that each receive this device, and add them at half width in a
 * fixed order, with flow-break dummies splitting them into columns or rows. Feature flags and one
 * character of PIN decide which controls or sub tabs are built. The pulsing and frequency pages
 * are assembled from sub-tab builders, each overridable on its own, so a derived device can swap a
 * single sub tab without rebuilding the whole page.
 */
namespace VFP.Devices
{
    /// <summary>7436029 A00</summary>
    partial class Device_7436029_A00
    {
        /// <summary>
        /// Lays out the ramping groups left to right. Without DualPulsing there is one current
        /// regulation control with its default State, followed by the memory configuration control.
        /// With DualPulsing the first control is switched to the Pulsing state and a second one for
        /// Cooling is added, giving pulsing, cooling, memory configuration.
        /// </summary>
        protected virtual System.Windows.Forms.Control GetSetpointRampingTabControl()
        {
            var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };
            var pulsingControl = new Forms.Configuration.SetpointRamping.SetpointRampingMLPCurrentRegModeControl(this);
            groupLayout.AddControl(pulsingControl, Forms.Common.WidthAdjust.HalfWidth);
            {
                // The first control was already added to the layout, so its State is changed after
                // AddControl; the Cooling twin is inserted right behind it, ahead of the memory
                // configuration group.
                if (Features.DualPulsing)
                {
                    pulsingControl.State = (int)PulseState.Pulsing;
                    {
                        var groupControl = new Forms.Configuration.SetpointRamping.SetpointRampingMLPCurrentRegModeControl(this) { State = (int)PulseState.Cooling };
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                }
            }
            {
                var groupControl = new Forms.Configuration.SetpointRamping.RampingMemoryConfigurationModeControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            return groupLayout;
        }
        /// <summary>
        /// The RTC tab is a single control returned as is, with no surrounding flow layout.
        /// </summary>
        protected override System.Windows.Forms.Control GetRTCTabControl() => new Forms.Configuration.RTC.RTCControl(this);

        protected override System.Windows.Forms.Control GetArcManagementTabControl()
        {
            // Unlike the other pages, this layout is centred, so the two half-width arc groups sit
            // side by side in the middle, configuration on the left and status on the right.
            var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout()
            {
                FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight,
                Alignment = Forms.Common.PanelAlignment.Center,
            };
            {
                var groupControl = new Forms.Configuration.ArcManagement.ArcConfigurationControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.ArcManagement.ArcStatusControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            return groupLayout;
        }

        /// <summary>
        /// Builds the pulsing page as three sub tabs in fixed order.
        /// </summary>
        protected override System.Windows.Forms.Control GetPulsingTabControl()
        {
            var subTabControl = new Forms.Configuration.ConfigurationSubTabControl();
            // Each sub-tab builder runs here as an argument to AddTab, so all three pages are
            // constructed as soon as the pulsing tab is built. Tab order follows the order of
            // these calls.
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            subTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());
            subTabControl.AddTab("Pulse Shaping", GetPulseShapingSubTabControl());
            return subTabControl;
        }

        protected override System.Windows.Forms.Control GetPulsingConfigurationSubTabControl()
        {
            // Controls stack top down and the layout fills the sub tab. The break dummy after the
            // fourth group makes the mode, simultaneous send, sync delay and ramp groups one block
            // and the rest another.
            var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown, Dock = System.Windows.Forms.DockStyle.Fill };
            {
                var groupControl = new Forms.Configuration.Pulsing.PulsingModeControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulsingParametersSimultaneousSendControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.SyncDelayDualPulsingControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulsingRampControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            // Everything added after this break starts a new block, beginning with the slave dual
            // pulsing group.
            groupLayout.AddFlowBreakDummy();
            {
                var groupControl = new Forms.Configuration.Pulsing.SlaveDualPulsingControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulsingOutputControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseMeasurementDelaysControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            // The ninth character of PIN (index 8) picks which sync output delay control fills
            // this slot: 'M' gives the Delay3 variant, any other character the Delay1 variant.
            // Exactly one of the two is added, so the groups after it keep their position.
            if (PIN[8] == 'M')
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseSyncOutputDelay3Control(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            else
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseSyncOutputDelay1Control(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseSyncSignalsControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            return groupLayout;
        }

        protected override System.Windows.Forms.Control GetPulsingStatusSubTabControl()
        {
            // This page uses a different layout base, configured through Flow rather than
            // FlowDirection, while the controls are still added with AddControl and
            // AddFlowBreakDummy.
            var groupLayout = new Forms.Configuration.ConfigurationAutoRefreshFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseWarningErrorThresholdControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.MeasuredPulsingParametersControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            // Splits threshold and measured-parameter groups from the warning/fault status and
            // capabilities groups.
            groupLayout.AddFlowBreakDummy();
            {
                var groupControl = new Forms.Configuration.Pulsing.PulseWarningFaultStatusControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.PulsingCapabilitiesControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            return groupLayout;
        }

        protected override System.Windows.Forms.Control GetPulseShapingSubTabControl()
        {
            var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };
            {
                // Both edge ramping groups are always present; only the modulation group depends
                // on a feature flag.
                var groupControl = new Forms.Configuration.Pulsing.PowerEdgeRampingDualPulsingControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                var groupControl = new Forms.Configuration.Pulsing.FrequencyEdgeRampingDualPulsingControl(this);
                groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
            }
            {
                // Without PulseModulation the shaping page holds only the two edge ramping groups.
                if (Features.PulseModulation)
                {
                    var groupControl = new Forms.Configuration.Pulsing.PulseModulationControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
            }
            return groupLayout;
        }

        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            var subTabControl = new Forms.Configuration.ConfigurationSubTabControl();
            // Basic is always the first tab. For example, a unit with Tuning but not
            // TuningAlgorithm8 gets Basic and Advanced, and a unit without Tuning gets Basic
            // alone.
            subTabControl.AddTab("Basic", GetFrequencyBasicSubTabControl());
            // Advanced and Model Based tabs exist only on tuning units; Model Based additionally
            // needs TuningAlgorithm8.
            if (Features.Tuning)
            {
                subTabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl());
                if (Features.TuningAlgorithm8)
                {
                    subTabControl.AddTab("Model Based", GetFrequencyModelBasedSubTabControl());
                }
            }
            return subTabControl;
        }

        /// <summary>
        /// Picks between two layouts depending on Features.Pulsing. Both branches end with the same
        /// two tuning groups when Features.Tuning is set, so changes to that tail must be made in
        /// both places.
        /// </summary>
        protected virtual System.Windows.Forms.Control GetFrequencyBasicSubTabControl()
        {
            if (Features.Pulsing)
            {
                // The constructor receives the inverse of DualPulsing, true on a single-pulsing
                // unit. Example: Pulsing on, DualPulsing off gives argument true, one
                // Pulsing-state frequency group, a break, then the tuning groups if Tuning is on.
                var groupLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing) { Flow = System.Windows.Forms.FlowDirection.LeftToRight };
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this) { State = (int)PulseState.Pulsing };
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    if (Features.DualPulsing)
                    {
                        // On dual-pulsing units the same frequency control type is added a second
                        // time for the Cooling state, beside the Pulsing one.
                        var groupControl = new Forms.Configuration.Frequency.FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this) { State = (int)PulseState.Cooling };
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                    else
                    {
                        // With no Cooling group, a break fills its place so the tuning groups
                        // still start on the next row.
                        groupLayout.AddFlowBreakDummy();
                    }
                }
                if (Features.Tuning)
                {
                    {
                        // Both tuning groups need Features.Tuning; a pulsing unit without it shows
                        // only the frequency groups.
                        var groupControl = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                    {
                        var groupControl = new Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl(this);
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                }
                return groupLayout;
            }
            else
            {
                // FlowDirection is left at the layout's default here and the frequency group gets
                // no State, because there are no pulse states without pulsing.
                var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout();
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                if (Features.Tuning)
                {
                    // The direction is switched to left to right and a break added before the
                    // tuning groups, so they sit on a row below the frequency group; without
                    // Tuning the page holds that single group.
                    groupLayout.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                    groupLayout.AddFlowBreakDummy();
                    {
                        var groupControl = new Forms.Configuration.Frequency.TuningParametersDualLevelPulsingDecoupledMinMaxControl(this);
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                    {
                        var groupControl = new Forms.Configuration.Frequency.GammaThresholdMultiLevelPulsingControl(this);
                        groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                    }
                }
                return groupLayout;
            }
        }

        /// <summary>
        /// Both branches add the same seven groups in the same order with a break after the
        /// mask-time group. The non-pulsing branch adds an ignition mode group first, making its
        /// first block five groups instead of four.
        /// </summary>
        protected virtual System.Windows.Forms.Control GetFrequencyAdvancedSubTabControl()
        {
            if (Features.Pulsing)
            {
                // The same dual-pulse-state layout as the basic sub tab, built with the inverse of
                // DualPulsing, here flowing top down.
                var groupLayout = new Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing) { Flow = System.Windows.Forms.FlowDirection.TopDown };
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                // Starts the second block with the sweep parameters group.
                groupLayout.AddFlowBreakDummy();
                {
                    var groupControl = new Forms.Configuration.Frequency.SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                return groupLayout;
            }
            else
            {
                // The non-pulsing branch uses the plain page layout, set to flow top down.
                var groupLayout = new Forms.Configuration.ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
                {
                    // The ignition mode group is built only on this non-pulsing branch and leads
                    // the page.
                    var groupControl = new Forms.Configuration.Frequency.IgnitionModeControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyStepMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyStepGainControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyTuningModeControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                // Same split as the pulsing branch: the sweep, skip and ignition tune delay groups
                // follow the break.
                groupLayout.AddFlowBreakDummy();
                {
                    var groupControl = new Forms.Configuration.Frequency.SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.FrequencySkipControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                {
                    var groupControl = new Forms.Configuration.Frequency.ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                    groupLayout.AddControl(groupControl, Forms.Common.WidthAdjust.HalfWidth);
                }
                return groupLayout;
            }
        }
    }
}
