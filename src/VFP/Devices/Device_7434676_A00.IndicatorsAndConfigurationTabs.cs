/*
 * Builds the device-specific user interface for this device: the indicator boxes on the main view
 * and the tabbed configuration form. Each indicator gets a delegate that reads a bit, or a
 * combination of bits, from the ProcessStatus or ControlLoopStatus snapshot entries, so what the
 * LED shows comes from the snapshot whenever the delegate is evaluated. Which indicators and tabs
 * exist is decided when the list or form is built, from the Features flags, the DualPulsing option
 * and the application mode. GetConfigurationForm calls the per-tab factory methods, and several of
 * them assemble flow-layout pages or sub-tab controls from smaller configuration controls that
 * each receive this device.
 */
namespace VFP.Devices
{
    using System.Windows.Forms;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.HardwareTuning;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using LEDColor = VFP.Forms.Common.LEDColor;

    internal partial class Device_7434676_A00
    {
        /// <summary>
        /// Create the list of indicator boxes - device specific
        /// </summary>
        protected override System.Collections.Generic.List<UserControl> GetIndicatorBoxes()
        {
            // Boxes go into the list in the order they are built: RF status, operation status,
            // enabled features, then the optional dual-pulsing and limits boxes.
            var list = new System.Collections.Generic.List<UserControl>();

            // Both LEDs in this box read ProcessStatus: RF status is byte 0 bit 5 and interlock is
            // byte 1 bit 7.
            var statusControl = new Forms.Main.IndicatorBoxBaseControl("RF Status");
            statusControl.AddIndicator("RF Status", LEDColor.Green, () => GetProcessStatusBitValue(0, 5), false, 200);
            statusControl.AddIndicator("Interlock Status", LEDColor.Green, () => GetProcessStatusBitValue(1, 7), false, 200);
            list.Add(statusControl);

            var operationControl = new Forms.Main.IndicatorBoxBaseControl("Operation Status");
            // Faults and warnings share ProcessStatus byte 3 (bits 5 and 6). They are the only
            // indicators built with true as the fourth argument.
            operationControl.AddIndicator("Faults", LEDColor.Orange, () => GetProcessStatusBitValue(3, 5), true, 200);
            operationControl.AddIndicator("Warnings", LEDColor.Orange, () => GetProcessStatusBitValue(3, 6), true, 200);
            // The CEX Locked LED exists only when the CEX feature is present, and it reads byte 3
            // bit 7.
            if (Features.CEX)
                operationControl.AddIndicator("CEX Locked", LEDColor.Green, () => GetProcessStatusBitValue(3, 7), false, 200);

            // Without dual pulsing, setpoint and tuning state are single LEDs in this box. With
            // dual pulsing they appear instead in the dual-pulsing box built below, which pairs
            // two readings per row.
            if (!Features.DualPulsing)
            {
                operationControl.AddIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), false, 200);
                if (Features.Tuning)
                {
                    // Tuning uses GetTuningIndicatorOn, which combines three status bits, rather
                    // than a single bit read.
                    operationControl.AddIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, false, 200);
                    operationControl.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
                }
            }
            operationControl.AddIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), false, 200);
            operationControl.AddIndicator("Protection Limit", LEDColor.Orange, () => GetProcessStatusBitValue(2, 5), false, 200);
            list.Add(operationControl);

            // Each feature LED is added only when its feature flag is set, except HALO and Recipe
            // Enabled, which are always added. The HALO LED follows the HALO feature flag rather
            // than a status bit.
            var featureControl = new Forms.Main.IndicatorBoxBaseControl("Enabled Features");
            if (Features.Pulsing)
                featureControl.AddIndicator("Pulsing Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 5), false, 200);
            if (Features.CEX)
                featureControl.AddIndicator("CEX Enabled", LEDColor.Green, () => GetProcessStatusBitValue(3, 4), false, 200);
            // Tuning Enabled appears here only outside dual pulsing, because the dual-pulsing box
            // has its own Tuning Enabled row.
            if (!Features.DualPulsing && Features.Tuning)
                featureControl.AddIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), false, 200);
            if (Features.ArcManagement)
                featureControl.AddIndicator("Arc Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 6), false, 200);
            featureControl.AddIndicator("HALO", LEDColor.Green, GetHALOEnabledIndicatorOn, false, 200);
            featureControl.AddIndicator("Recipe Enabled", LEDColor.Green, () => GetProcessStatusBitValue(0, 3), false, 200);
            list.Add(featureControl);

            // Each dual row takes two delegates. For example, Out Of Setpoint reads ProcessStatus
            // byte 0 bit 7 for the first reading and byte 2 bit 6 for the second.
            if (Features.DualPulsing)
            {
                var dpControl = new Forms.Main.IndicatorBoxDualPulsingControl("Dual Pulsing");
                dpControl.AddDualIndicator("Out Of Setpoint", LEDColor.Green, () => GetProcessStatusBitValue(0, 7), () => GetProcessStatusBitValue(2, 6), false, 1000);
                // The three tuning rows need both DualPulsing and Tuning. Otherwise the dual box
                // holds only the Out Of Setpoint row.
                if (Features.Tuning)
                {
                    dpControl.AddDualIndicator("Tuning Enabled", LEDColor.Green, () => GetProcessStatusBitValue(1, 4), () => GetProcessStatusBitValue(2, 7), false, 1000);
                    dpControl.AddDualIndicator("Tuning ", LEDColor.Green, GetTuningIndicatorOn, GetTuningState0IndicatorOn, false, 1000);
                    dpControl.AddDualIndicator("Tuned", LEDColor.Green, () => GetProcessStatusBitValue(0, 0), () => GetProcessStatusBitValue(2, 0), false, 1000);
                }
                list.Add(dpControl);
            }

            // Limit flags are only displayed in AE mode
            if (Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // Unlike the other boxes, these LEDs read ControlLoopStatus. For example, PA
                // Current Limit is byte 0 bit 3 and Exciter Current Limit is byte 1 bit 7.
                var limitControl = new Forms.Main.IndicatorBoxBaseControl("Limits");
                limitControl.AddIndicator("Dissipation Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 1), false, 200);
                limitControl.AddIndicator("PA Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 3), false, 200);
                limitControl.AddIndicator("Reflected Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(0, 5), false, 200);
                limitControl.AddIndicator("Phantom Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 3), false, 200);
                limitControl.AddIndicator("Exciter Current Limit", LEDColor.Orange, () => GetControlLoopStatusBitValue(1, 7), false, 200);
                list.Add(limitControl);
            }

            return list;
        }

        /// <summary>
        /// Gets the value of a bit inside a ProcessStatus register byte
        /// </summary>
        /// <param name="valByte">The byte (Data0, Data1, Data2, or Data3).</param>
        /// <param name="valBit">The bit (0..7).</param>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            // GetSnapshotValue is evaluated first. If it returns false, the && short-circuits,
            // data is never indexed and the result is false. Otherwise the byte is shifted right
            // by the bit number and masked: with data[1] = 0x80 and bit 7, 0x80 >> 7 = 1, so the
            // result is true; bit 6 of the same byte gives 0x02 & 1 = 0, which is false. valByte
            // must be a valid index into data.
            return GetSnapshotValue(SnapshotVars.ProcessStatus, out var data) && (((data[valByte] >> valBit) & 0x01) == 0x01);
        }

        /// <summary>
        /// Gets the value of a bit inside a ControlLoopStatus register byte
        /// </summary>
        /// <param name="valByte">The byte (Data0, Data1, Data2, or Data3).</param>
        /// <param name="valBit">The bit (0..7).</param>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            // Uses the same shift-and-mask extraction as GetProcessStatusBitValue, but on the
            // ControlLoopStatus entry. It also returns false when GetSnapshotValue reports no
            // value.
            return GetSnapshotValue(SnapshotVars.ControlLoopStatus, out var data) && (((data[valByte] >> valBit) & 0x01) == 0x01);
        }

        /// <summary>
        /// Returns true if the Freq Tuning indicator is on, called very often, so <code>GetProcessStatusBitValue()</code> is replaced with direct code for speed
        /// </summary>
        protected virtual bool GetTuningIndicatorOn()
        {
            // Reads the ProcessStatus entry straight from the Snapshot indexer, skipping the
            // GetSnapshotValue success check that GetProcessStatusBitValue performs.
            var data = Snapshot[SnapshotVars.ProcessStatus];
            var sfcmModeOn = (((data[1] >> 4) & 1) == 1);
            var pmNearOn = ((data[0] & 1) == 1);
            var tunedOn = (((data[0] >> 5) & 1) == 1);
            // The indicator is on only when byte 1 bit 4 and byte 0 bit 5 are set and byte 0 bit 0
            // is clear. With data[1] = 0x10 and data[0] = 0x20 the result is true, while data[0] =
            // 0x21 turns it off.
            return sfcmModeOn && tunedOn && !pmNearOn;
        }

        /// <summary>
        /// Returns true to indicate Tuning State 0 indicator is on, called very often.
        /// </summary>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // This is the second reading of the dual-pulsing Tuning row, paired with
            // GetTuningIndicatorOn, and it reads the same snapshot entry directly.
            var data = Snapshot[SnapshotVars.ProcessStatus];
            var problemOn = (((data[2] >> 7) & 1) == 1);
            var pmNearOn = ((data[2] & 1) == 1);
            var tunedOn = (((data[0] >> 5) & 1) == 1);
            // The indicator is on only when byte 2 bit 7 and byte 0 bit 5 are set and byte 2 bit 0
            // is clear. For example, data[2] = 0x80 with data[0] = 0x20 gives true, and data[2] =
            // 0x81 gives false.
            return problemOn && tunedOn && !pmNearOn;
        }

        /// <summary>
        /// Returns true to indicate HALO Enabled indicator is on.
        /// </summary>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // Returns the configured feature flag rather than a live status bit, so the LED
            // changes only if Features.HALO changes.
            return Features.HALO;
        }

        /// <summary>
        /// Return the bus log form for this device type
        /// </summary>
        protected override Forms.ElvoZo GetAEBusLogForm()
        {
            return new Forms.AEBusLog.AEBusLogForm(this);
        }

        /// <summary>
        /// Return the bus command form for this device type
        /// </summary>
        protected override Forms.ElvoZo GetAEBusCmdForm()
        {
            return new Forms.AEBusCmd.AEBusCmdForm(this);
        }

        /// <summary>
        /// Get the generic configuration form containing the sub controls
        /// </summary>
        protected override ConfigurationForm GetConfigurationForm()
        {
            // Every tab is added unconditionally except Arc Management, CEX, Pulsing and IMD,
            // which depend on their Features flags. Each tab's control is created here by calling
            // its factory method, so overrides in derived classes decide what a tab contains.
            var configurationForm = new ConfigurationForm();

            // All selected controls will be included in the Configuration form
            configurationForm.AddTab("Serial Port", GetSerialPortTabControl(), true);

            configurationForm.AddTab("Network", GetNetworkTabControl(), true);

            configurationForm.AddTab("Watchdog", GetWatchDogTabControl(), true);

            configurationForm.AddTab("Power Limits", GetPowerLimitsTabControl(), true);

            configurationForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl(), true);

            configurationForm.AddTab("RTC", GetRTCTabControl(), true);

            if (Features.ArcManagement)
                configurationForm.AddTab("Arc Management", GetArcManagementTabControl(), false);

            if (Features.CEX)
                configurationForm.AddTab("CEX", GetCexTabControl(), true);

            if (Features.Pulsing)
                configurationForm.AddTab("Pulsing", GetPulsingTabControl(), false);

            // The Frequency tab is always present, but GetFrequencyTabControl adds its Advanced
            // and Fast Ignition sub-tabs only when Tuning is enabled.
            configurationForm.AddTab("Frequency", GetFrequencyTabControl(), false);

            configurationForm.AddTab("Recipe", GetRecipeTabControl(), true);

            configurationForm.AddTab("User Card", GetUserCardTabControl(), true);

            configurationForm.AddTab("Reflected Power", GetReflectedPowerTimerTabControl(), true);

            configurationForm.AddTab("Hardware Tuning", GetHardwareTuningControl(), true);

            configurationForm.AddTab("Auto Stability", GetAutoStabilityTabControl(), true);

            if (Features.IMD)
                configurationForm.AddTab("IMD", GetIMDTabControl(), true);

            configurationForm.AddTab("PIN", GetPINTabControl(), false);

            return configurationForm;
        }

        /// <summary>
        /// Gets the user control used to edit the watchdog parameters.
        /// </summary>
        protected override Control GetWatchDogTabControl()
        {
            return new WatchdogControl(this);
        }

        /// <summary>
        /// Gets the user control used to configure the power limits
        /// </summary>
        protected override Control GetPowerLimitsTabControl()
        {
            // Power Limits uses the correction-coefficient variant of the limits control.
            return new PowerLimitsCorrectionCoeffControl(this);
        }

        protected override Control GetAutoStabilityTabControl()
        {
            return new AutoStabilityExtendedControl(this);
        }

        protected override Control GetNetworkTabControl()
        {
            return new NetworkControl(this);
        }

        protected override Control GetFrequencyTabControl()
        {
            // The Basic sub-tab is always added. Fast Ignition sits inside the Tuning check, so it
            // needs both Tuning and FastIgnition.
            var frequencyTabControl = new ConfigurationSubTabControl();

            frequencyTabControl.AddTab("Basic", GetBasicFrequencySubTab(), false);
            if (Features.Tuning)
            {
                frequencyTabControl.AddTab("Advanced", GetAdvancedFrequencySubTab(), false);
                if (Features.FastIgnition)
                    frequencyTabControl.AddTab("Fast Ignition", new VFP.Forms.Configuration.Frequency.FastIgnitionTuningControl(this), false);
            }
            return frequencyTabControl;
        }

        protected override Control GetBasicFrequencySubTab()
        {
            // The Basic page flows left to right. The frequency control is followed by a flow
            // break and then, only when Tuning is enabled, the tuning parameter and gamma
            // threshold controls; without Tuning the page holds just the frequency control.
            var basicPanel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight };

            var frequencyBasicControl = new FrequencyBasicControl(this);
            basicPanel.AddControl(frequencyBasicControl, Forms.Common.WidthAdjust.HalfWidth);

            basicPanel.AddFlowBreakDummy();
            if (Features.Tuning)
            {     
                var tuningParametersControl = new TuningParametersControl(this);
                basicPanel.AddControl(tuningParametersControl, Forms.Common.WidthAdjust.HalfWidth);

                var gammaThresholdControl = new GammaThresholdControl(this);
                basicPanel.AddControl(gammaThresholdControl, Forms.Common.WidthAdjust.HalfWidth);

            }
            return basicPanel;
        }

        protected override Control GetAdvancedFrequencySubTab()
        {
            // The Advanced page flows top down: ignition mode, frequency step and step gain, then
            // after the flow break the auto-frequency sweep parameters. GetFrequencyTabControl
            // requests this page only when Tuning is enabled.
            var advancedPanel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var modeControl = new IgnitionModeControl(this);
            advancedPanel.AddControl(modeControl, Forms.Common.WidthAdjust.HalfWidth);

            var freqStepControl = new FrequencyStepControl(this);
            advancedPanel.AddControl(freqStepControl, Forms.Common.WidthAdjust.HalfWidth);

            var gainStepControl = new FrequencyStepGainControl(this);
            advancedPanel.AddControl(gainStepControl, Forms.Common.WidthAdjust.HalfWidth);

            advancedPanel.AddFlowBreakDummy();

            var autoFrequencyCont = new SweepParametersAutoFrequencyControl(this);
            advancedPanel.AddControl(autoFrequencyCont, Forms.Common.WidthAdjust.HalfWidth);

            return advancedPanel;
        }

        protected override Control GetPulsingTabControl()
        {
            // The Pulsing tab has two sub-tabs, configuration and status. GetConfigurationForm
            // adds it only when Features.Pulsing is set.
            var pulsingTabControl = new ConfigurationSubTabControl();

            pulsingTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            pulsingTabControl.AddTab("Pulsing Status", GetPulsingStatusSubTabControl(), false);

            return pulsingTabControl;
        }

        protected override Control GetPulsingConfigurationSubTabControl()
        {
            // The configuration page flows top down. Mode, parameters and sync delay come before
            // the flow break, and the slave and output controls come after it.
            var pulsingConfigurationPanel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var pulsingModeControl = new PulsingModeControl(this);
            pulsingConfigurationPanel.AddControl(pulsingModeControl, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingParametersControl = new PulsingParametersControl(this);
            pulsingConfigurationPanel.AddControl(pulsingParametersControl, Forms.Common.WidthAdjust.HalfWidth);

            var syncDelayControl = new SyncDelaySinglePulsingControl(this);
            pulsingConfigurationPanel.AddControl(syncDelayControl, Forms.Common.WidthAdjust.HalfWidth);

            pulsingConfigurationPanel.AddFlowBreakDummy();

            var slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            pulsingConfigurationPanel.AddControl(slaveSinglePulsingControl, Forms.Common.WidthAdjust.HalfWidth);

            var pulsingOutputControl = new PulsingOutputControl(this);
            pulsingConfigurationPanel.AddControl(pulsingOutputControl, Forms.Common.WidthAdjust.HalfWidth);

            return pulsingConfigurationPanel;
        }

        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status page uses ConfigurationAutoRefreshFlowLayoutBase, whose direction is set
            // through Flow rather than through FlowDirection as on the configuration pages.
            var pulsingStatusPanel = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            var pwetControl = new PulseWarningErrorThresholdControl(this);
            pulsingStatusPanel.AddControl(pwetControl, Forms.Common.WidthAdjust.HalfWidth);

            var mpControl = new MeasuredPulsingParametersControl(this);
            pulsingStatusPanel.AddControl(mpControl, Forms.Common.WidthAdjust.HalfWidth);

            // Thresholds and measured parameters come before the break, and warning/fault status
            // and capabilities come after it.
            pulsingStatusPanel.AddFlowBreakDummy();

            var pwfsControl = new PulseWarningFaultStatusControl(this);
            pulsingStatusPanel.AddControl(pwfsControl, Forms.Common.WidthAdjust.HalfWidth);

            var pcControl = new PulsingCapabilitiesControl(this);
            pulsingStatusPanel.AddControl(pcControl, Forms.Common.WidthAdjust.HalfWidth);

            return pulsingStatusPanel;
        }

        protected override Control GetPINTabControl()
        {
            // The PIN tab uses the read-only PIN control.
            return new PINReadOnlyControl(this);
        }

        protected override Control GetIMDTabControl()
        {
            // GetConfigurationForm requests the IMD tab only when Features.IMD is set.
            return new IMDControl(this);
        }

        protected virtual Control GetSetpointRampingTabControl()
        {
            // Alignment is set in the initializer and FlowDirection afterwards. Both are set
            // before any control is added.
            var rampingMemoryModePanel = new ConfigurationPageFlowLayout() { Alignment = Forms.Common.PanelAlignment.Center };

            var rampingMemoryModeControl = new RampingMemoryModeControl(this);
            rampingMemoryModePanel.FlowDirection = FlowDirection.TopDown;

            var setPointRampingControl = new SetPointRampingControl(this);
            // setPointRampingControl is added before rampingMemoryModeControl even though the
            // latter was constructed first, so the AddControl call order, not construction order,
            // is what the panel receives.
            rampingMemoryModePanel.AddControl(setPointRampingControl, Forms.Common.WidthAdjust.HalfWidth);
            rampingMemoryModePanel.AddControl(rampingMemoryModeControl, Forms.Common.WidthAdjust.HalfWidth);

            return rampingMemoryModePanel;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected virtual Control GetRecipeTabControl()
        {
            // The recipe editor comes from GetEditRecipeForm, so overriding that method changes
            // the form this tab uses. Here it is EditRecipeFinalOutputForm.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        protected override Control GetUserCardTabControl()
        {
            // The User Card page stacks the readback filter and low-scale controls top down. It
            // uses WidthAdjust.None rather than the HalfWidth used on the other pages.
            var flowLayoutControl = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            var userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            flowLayoutControl.AddControl(userReadbackFilterConfigControl, Forms.Common.WidthAdjust.None);

            var userCardLowScaleControl = new UserCardLowScaleControl(this);
            flowLayoutControl.AddControl(userCardLowScaleControl, Forms.Common.WidthAdjust.None);

            return flowLayoutControl;
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        protected override Forms.ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeFinalOutputForm(this);
        }

        protected override Control GetArcManagementTabControl()
        {
            // The Arc Management page places the reflected-power threshold and arc status controls
            // left to right and centred. It is built only when Features.ArcManagement is set.
            var arcManagementPanel = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = Forms.Common.PanelAlignment.Center };

            var arcRPThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            arcManagementPanel.AddControl(arcRPThresholdControl, Forms.Common.WidthAdjust.HalfWidth);

            var arcStatusControl = new ArcStatusControl(this);
            arcManagementPanel.AddControl(arcStatusControl, Forms.Common.WidthAdjust.HalfWidth);

            return arcManagementPanel;
        }

        protected override Control GetReflectedPowerTimerTabControl()
        {
            // The Reflected Power tab uses the simple timer control, and GetConfigurationForm adds
            // it unconditionally.
            return new ReflectedPowerTimerSimpleControl(this);
        }

        protected virtual Control GetHardwareTuningControl()
        {
            // The Hardware Tuning tab is always added and shows the fine-tuning control. Because
            // this method is virtual, a derived device can replace it.
            return new HardwareFineTuningControl(this);
        }
    }
}
