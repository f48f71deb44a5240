/*
 * Builds the configuration user interface for this device. Each method returns the WinForms
 * control for one tab or sub-tab, made either from a single panel or from several panels placed in
 * a flow layout or a sub-tab container. Every panel is given this device instance. Flags on
 * Features (DualPulsing, Tuning, FastIgnition, PSyncInMultiplier) decide which panels, sub-tabs
 * and layout types are used. The Pulsing and Frequency tab builders call their sub-tab builders,
 * and the recipe tab asks GetEditRecipeForm for its editor, so a subclass that overrides one of
 * those virtual hooks changes the page it belongs to.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.SmithChart;

namespace VFP.Devices {
    internal partial class Device_7434672_A00 {

        /// <summary>
        /// Places the ramping panels left to right at half width. The State = 1 panel always comes
        /// first, the State = 0 panel follows it only on dual-pulsing devices, and the memory mode
        /// panel always comes last.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl() {
            ConfigurationPageFlowLayout flpSetpointRamping = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };
            SetPointRampingMultiLevelPulsingControl setPointRampingControl = new SetPointRampingMultiLevelPulsingControl(this) { State = 1 };
            flpSetpointRamping.AddControl(setPointRampingControl, WidthAdjust.HalfWidth);
            if (Features.DualPulsing) {
                // This second instance differs from the first only by State = 0, so with dual
                // pulsing the page shows two ramping panels side by side, one per state.
                SetPointRampingMultiLevelPulsingControl setPointRampingControlState0 = new SetPointRampingMultiLevelPulsingControl(this) { State = 0 };
                flpSetpointRamping.AddControl(setPointRampingControlState0, WidthAdjust.HalfWidth);
            }
            // Added in every configuration, after the one or two ramping panels.
            RampingMemoryModeControl rampingMemoryModeControl = new RampingMemoryModeControl(this);
            flpSetpointRamping.AddControl(rampingMemoryModeControl, WidthAdjust.HalfWidth);
            return flpSetpointRamping;
        }

        protected override Control GetRTCTabControl() {
            // The whole RTC tab is this one panel, with no layout wrapper.
            return new RTCControl(this);
        }

        protected override Control GetArcManagementTabControl() {
            // Unlike most pages here, this layout is centred, so its two half-width panels sit in
            // the middle of the tab and do not start at the left edge.
            ConfigurationPageFlowLayout flpArcManagement = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };
            ArcConfigurationControl arcConfigurationControl = new ArcConfigurationControl(this);
            flpArcManagement.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);
            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            // Status follows configuration, so the status panel sits to the right of the
            // configuration panel.
            flpArcManagement.AddControl(arcStatusControl, WidthAdjust.HalfWidth);
            return flpArcManagement;
        }

        protected override Control GetCexTabControl() {
            // The CEX tab is a single panel, returned directly.
            return new CexControl(this);
        }

        /// <summary>
        /// Always builds the three pulsing sub-tabs in a fixed order: configuration, status, then
        /// shaping. Each comes from its own overridable builder, so a subclass can replace one
        /// sub-tab without rebuilding the others.
        /// </summary>
        protected override Control GetPulsingTabControl() {
            ConfigurationSubTabControl stc = new ConfigurationSubTabControl();
            stc.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            stc.AddTab("Pulsing Status", GetPulsingStatusSubTabControl());
            stc.AddTab("Pulse Shaping", GetPulseShapingSubTabControl());
            if (Features.PSyncInMultiplier) {
                // Added last and only when the feature flag is set. It passes true as the third
                // AddTab argument, which the three fixed sub-tabs leave out.
                stc.AddTab("PSYNC-IN Multiplier", new PSyncInMultiplierControl(this), true);
            }
            return stc;
        }

        protected override Control GetPulsingConfigurationSubTabControl() {
            // TopDown flow fills this page column first. The four panels before the break form one
            // group and the three after it form another.
            ConfigurationPageFlowLayout flpPulsingConfiguration = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            flpPulsingConfiguration.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);
            PulsingParametersSimultaneousSendControl pulsingParametersSimultaneousSendControl = new PulsingParametersSimultaneousSendControl(this);
            flpPulsingConfiguration.AddControl(pulsingParametersSimultaneousSendControl, WidthAdjust.HalfWidth);
            SyncDelayDualPulsingControl syncDelayDualPulsingControl = new SyncDelayDualPulsingControl(this);
            flpPulsingConfiguration.AddControl(syncDelayDualPulsingControl, WidthAdjust.HalfWidth);
            PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
            flpPulsingConfiguration.AddControl(pulsingRampControl, WidthAdjust.HalfWidth);
            // Splits the page so that the slave, output and measurement-delay panels form a group
            // of their own, apart from the mode, send, sync-delay and ramp panels.
            flpPulsingConfiguration.AddFlowBreakDummy();
            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            flpPulsingConfiguration.AddControl(slaveDualPulsingControl, WidthAdjust.HalfWidth);
            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            flpPulsingConfiguration.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);
            PulseMeasurementDelaysControl pulseMeasurementDelaysControl = new PulseMeasurementDelaysControl(this);
            flpPulsingConfiguration.AddControl(pulseMeasurementDelaysControl, WidthAdjust.HalfWidth);
            return flpPulsingConfiguration;
        }

        protected override Control GetPulsingStatusSubTabControl() {
            // Uses the auto-refresh layout base, where the direction is set through Flow rather
            // than FlowDirection. This makes the status page a different container type from the
            // configuration page beside it.
            ConfigurationAutoRefreshFlowLayoutBase flpPulsingStatus = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };
            flpPulsingStatus.AddControl(new PulseWarningErrorThresholdControl(this), WidthAdjust.HalfWidth);
            flpPulsingStatus.AddControl(new MeasuredPulsingParametersControl(this), WidthAdjust.HalfWidth);
            // The thresholds and measured values come before the break, and fault status and
            // capabilities come after it.
            flpPulsingStatus.AddFlowBreakDummy();
            flpPulsingStatus.AddControl(new PulseWarningFaultStatusControl(this), WidthAdjust.HalfWidth);
            flpPulsingStatus.AddControl(new PulsingCapabilitiesControl(this), WidthAdjust.HalfWidth);
            return flpPulsingStatus;
        }

        protected override Control GetPulseShapingSubTabControl() {
            // Holds only the power and frequency edge-ramping panels, side by side at half width.
            ConfigurationPageFlowLayout flpPulseShaping = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight };
            PowerEdgeRampingDualPulsingOffStateControl edgeRampingControl = new PowerEdgeRampingDualPulsingOffStateControl(this);
            flpPulseShaping.AddControl(edgeRampingControl, WidthAdjust.HalfWidth);
            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingDualPulsingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            flpPulseShaping.AddControl(frequencyEdgeRampingDualPulsingControl, WidthAdjust.HalfWidth);
            return flpPulseShaping;
        }

        /// <summary>
        /// Basic is always present. Advanced appears only with Tuning. Fast Ignition is nested
        /// inside the Tuning check, so it needs both Tuning and FastIgnition. A device with
        /// FastIgnition but no Tuning gets no Fast Ignition tab.
        /// </summary>
        protected override Control GetFrequencyTabControl() {
            ConfigurationSubTabControl stc = new ConfigurationSubTabControl();
            stc.AddTab("Basic", GetFrequencyBasicSubTabControl());
            if (Features.Tuning) {
                stc.AddTab("Advanced", GetFrequencyAdvancedSubTabControl());
                if (Features.FastIgnition) {
                    // Passes true as the third AddTab argument, as the PSYNC-IN tab does on the
                    // pulsing page.
                    stc.AddTab("Fast Ignition", GetFrequencyFastIgnitionSubTabControl(), true);
                }
            }
            return stc;
        }

        /// <summary>
        /// Picks the container by the DualPulsing flag. Dual pulsing gets the state-dependent
        /// layout with one memory/ramp-time panel per state. Otherwise a plain page layout holds a
        /// single memory/ramp-time panel. In both branches the tuning and gamma panels are added
        /// only when Tuning is set.
        /// </summary>
        protected virtual Control GetFrequencyBasicSubTabControl() {
            ConfigurationDualPulseStateDependentFlowLayoutBase flpFrequencyBasic;
            FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl, frequencyBasicMemoryAndRampTimeMultiLevelPulsingControlState0;
            TuningParametersDualLevelPulsingControl tuningParametersDualLevelPulsingControl;
            GammaThresholdMultiLevelPulsingControl gammaThresholdMultiLevelPulsingControl;
            if (Features.DualPulsing) {
                flpFrequencyBasic = new ConfigurationDualPulseStateDependentFlowLayoutBase();
                flpFrequencyBasic.Flow = System.Windows.Forms.FlowDirection.LeftToRight;
                // The State = 1 panel is added before the State = 0 panel, the same order the
                // setpoint ramping page uses.
                frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this) { State = 1 };
                frequencyBasicMemoryAndRampTimeMultiLevelPulsingControlState0 = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this) { State = 0 };
                flpFrequencyBasic.AddControl(frequencyBasicMemoryAndRampTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flpFrequencyBasic.AddControl(frequencyBasicMemoryAndRampTimeMultiLevelPulsingControlState0, WidthAdjust.HalfWidth);
                // Without Tuning, the dual-pulsing page holds just the two per-state
                // memory/ramp-time panels.
                if (Features.Tuning) {
                    tuningParametersDualLevelPulsingControl = new TuningParametersDualLevelPulsingControl(this);
                    flpFrequencyBasic.AddControl(tuningParametersDualLevelPulsingControl, WidthAdjust.HalfWidth);
                    gammaThresholdMultiLevelPulsingControl = new GammaThresholdMultiLevelPulsingControl(this);
                    flpFrequencyBasic.AddControl(gammaThresholdMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                }
            }
            else {
                // In this branch no State is set on the panel. If Tuning is off, FlowDirection is
                // never changed, so the layout keeps whatever default ConfigurationPageFlowLayout
                // gives it.
                ConfigurationPageFlowLayout flpBasic = new ConfigurationPageFlowLayout();
                FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl fbmcC = new FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(this);
                flpBasic.AddControl(fbmcC, WidthAdjust.HalfWidth);
                if (Features.Tuning) {
                    // The direction is switched to LeftToRight only when more panels follow. The
                    // break then puts the tuning and gamma panels in a group after the
                    // memory/ramp-time panel.
                    flpBasic.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                    flpBasic.AddFlowBreakDummy();
                    TuningParametersDualLevelPulsingControl tmcC = new TuningParametersDualLevelPulsingControl(this);
                    flpBasic.AddControl(tmcC, WidthAdjust.HalfWidth);
                    GammaThresholdMultiLevelPulsingControl gmcC = new GammaThresholdMultiLevelPulsingControl(this);
                    flpBasic.AddControl(gmcC, WidthAdjust.HalfWidth);
                }
                // This early return is what lets the method's last line read flpFrequencyBasic.
                // That variable is assigned only in the dual-pulsing branch, and C# definite
                // assignment would reject the final return if this branch could fall through to
                // it.
                return flpBasic;
            }
            return flpFrequencyBasic;
        }

        /// <summary>
        /// Both branches add the same seven panels in the same order, with the break after the
        /// fifth. Only the container differs: the state-dependent layout for dual pulsing, the
        /// plain page layout otherwise. A panel added, removed or reordered in one branch has to be
        /// changed in the other as well, or the two device variants will show different pages.
        /// </summary>
        protected virtual Control GetFrequencyAdvancedSubTabControl() {
            IgnitionModeControl ignitionModeControl;
            FrequencyStepMultiLevelPulsingControl frequencyStepMultiLevelPulsingControl;
            FrequencyStepGainControl frequencyStepGainControl;
            FrequencyTuningModeVarToFixedRampOptionControl frequencyTuningModeControl;
            FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeMultiLevelPulsingControl;
            SweepParametersGammaAvgMaskControl sweepParametersGammaAvgMaskControl;
            ConfigurableIgnitionMultiLevelPulsingControl configurableIgnitionMaskingMultiLevelPulsingControl;
            if (Features.DualPulsing) {
                // TopDown here is set through Flow, the property the state-dependent layout uses,
                // not FlowDirection.
                ConfigurationDualPulseStateDependentFlowLayoutBase flpFrequencyAdvanced = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Flow = System.Windows.Forms.FlowDirection.TopDown };
                ignitionModeControl = new IgnitionModeControl(this);
                flpFrequencyAdvanced.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
                frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                frequencyStepGainControl = new FrequencyStepGainControl(this);
                flpFrequencyAdvanced.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
                frequencyTuningModeControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flpFrequencyAdvanced.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);
                frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flpFrequencyAdvanced.AddFlowBreakDummy();
                sweepParametersGammaAvgMaskControl = new SweepParametersGammaAvgMaskControl(this);
                flpFrequencyAdvanced.AddControl(sweepParametersGammaAvgMaskControl, WidthAdjust.HalfWidth);
                configurableIgnitionMaskingMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(configurableIgnitionMaskingMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                return flpFrequencyAdvanced;
            }
            else {
                // FlowDirection is used on this container, matching ConfigurationPageFlowLayout
                // everywhere else in the class.
                ConfigurationPageFlowLayout flpFrequencyAdvanced = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
                ignitionModeControl = new IgnitionModeControl(this);
                flpFrequencyAdvanced.AddControl(ignitionModeControl, WidthAdjust.HalfWidth);
                frequencyStepMultiLevelPulsingControl = new FrequencyStepMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(frequencyStepMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                frequencyStepGainControl = new FrequencyStepGainControl(this);
                flpFrequencyAdvanced.AddControl(frequencyStepGainControl, WidthAdjust.HalfWidth);
                frequencyTuningModeControl = new FrequencyTuningModeVarToFixedRampOptionControl(this);
                flpFrequencyAdvanced.AddControl(frequencyTuningModeControl, WidthAdjust.HalfWidth);
                frequencyTuningMaskTimeMultiLevelPulsingControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(frequencyTuningMaskTimeMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                flpFrequencyAdvanced.AddFlowBreakDummy();
                sweepParametersGammaAvgMaskControl = new SweepParametersGammaAvgMaskControl(this);
                flpFrequencyAdvanced.AddControl(sweepParametersGammaAvgMaskControl, WidthAdjust.HalfWidth);
                configurableIgnitionMaskingMultiLevelPulsingControl = new ConfigurableIgnitionMultiLevelPulsingControl(this);
                flpFrequencyAdvanced.AddControl(configurableIgnitionMaskingMultiLevelPulsingControl, WidthAdjust.HalfWidth);
                return flpFrequencyAdvanced;
            }
        }

        /// <summary>
        /// With dual pulsing, the step-bounds panel is wrapped in a centred state-dependent layout
        /// at its natural width (WidthAdjust.None). Without it, the bare panel is returned with no
        /// wrapper.
        /// </summary>
        protected virtual Control GetFrequencyFastIgnitionSubTabControl() {
            if (Features.DualPulsing) {
                ConfigurationDualPulseStateDependentFlowLayoutBase flp = new ConfigurationDualPulseStateDependentFlowLayoutBase() { Alignment = PanelAlignment.Center };
                flp.AddControl(new FastIgnitionTuningStepBoundsMultiLevelPulsingControl (this), WidthAdjust.None);
                return flp;
            }
            else {
                return new FastIgnitionTuningStepBoundsMultiLevelPulsingControl(this);
            }
        }

        /// <summary>
        /// The recipe panel gets its editor from GetEditRecipeForm, so overriding that method alone
        /// changes the editor used by this tab.
        /// </summary>
        protected virtual Control GetRecipeTabControl() {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override ElvoZo GetEditRecipeForm() {
            // For this device the ElvoZo returned is an EditRecipeDualPulsingForm built around
            // this device.
            return new EditRecipeDualPulsingForm(this);
        }

        protected virtual Control GetDualPulsingTabControl() {
            // The dual-pulsing tab is one consolidated panel, returned without a layout.
            return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
        }

        protected override Control GetPINTabControl() {
            // Always builds two read-only sub-tabs, primary first and extended second, with no
            // feature checks.
            ConfigurationSubTabControl stc = new ConfigurationSubTabControl();
            PINReadOnlyControl cPIN = new PINReadOnlyControl(this);
            stc.AddTab("Primary PIN", cPIN);
            ExtendedPINReadOnlyControl cEPIN = new ExtendedPINReadOnlyControl(this);
            stc.AddTab("Extended PIN", cEPIN);
            return stc;

        }

        protected override Control GetUserCardTabControl() {
            // Both user-card panels use WidthAdjust.None, so they keep their own widths and do not
            // take the half width used on most other pages. They stack top-down, with the readback
            // filter above the low-scale panel.
            ConfigurationPageFlowLayout flpUserCard = new ConfigurationPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown };
            UserReadbackFilterConfigControl cUserReadbackFilterConfig = new UserReadbackFilterConfigControl(this);
            flpUserCard.AddControl(cUserReadbackFilterConfig, WidthAdjust.None);
            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            flpUserCard.AddControl(userCardLowScaleControl, WidthAdjust.None);
            return flpUserCard;
        }

        protected override Control GetGeneralTabControl() {
            // For this device the General tab is just the setpoint-change mask-time panel.
            return new SetpointChangeMaskTimeControl(this);
        }

        protected override ElvoZo GetSmithChartForm() {
            // The two numeric arguments are fixed constants for this device and are not taken from
            // Features or from any panel.
            return new SmithChartForm(this, 50d, 0d);
        }
    }
}
