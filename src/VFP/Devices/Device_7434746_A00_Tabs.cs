/*
 * Builds the configuration pages, status pages and tool forms for this device. Each method creates
 * a new layout, control or form, passes the device itself into every child it builds, and returns
 * the result without keeping a reference to it. Flags on Features, the PIN character at index 8
 * and AppStatus.VFP_MODE choose between alternative controls or forms. In the layout methods, the
 * order of the AddControl calls is the order in which the controls appear, and AddFlowBreakDummy
 * separates one group of controls from the next.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Common;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SyncTech;

namespace VFP.Devices
{
    partial class Device_7434746_A00
    {
        #region Configuration
        #region Pulsing

        /// <summary>
        /// Lays out eight half-width controls top-down, in two groups split by a flow break. The
        /// first group holds mode, parameters, sync delay and ramp. The second holds slave, output
        /// and measurement delays, then exactly one sync output delay control picked from the PIN.
        /// </summary>
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout controlLayout = new ConfigurationPageFlowLayout();
            // The direction is set before any control is added, so every AddControl call below
            // follows the top-down flow.
            controlLayout.FlowDirection = FlowDirection.TopDown;

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            controlLayout.AddControl(pulsingModeControl, WidthAdjust.HalfWidth);

            PulsingParametersTenthsSimultaneousSendControl pulsingParametersTenthsSimultaneousSendControl = new PulsingParametersTenthsSimultaneousSendControl(this);
            controlLayout.AddControl(pulsingParametersTenthsSimultaneousSendControl, WidthAdjust.HalfWidth);

            SyncDelayDualPulsingControl syncDelayControl = new SyncDelayDualPulsingControl(this);
            controlLayout.AddControl(syncDelayControl, WidthAdjust.HalfWidth);

            PulsingRampControl pulsingRampControl = new PulsingRampControl(this);
            controlLayout.AddControl(pulsingRampControl, WidthAdjust.HalfWidth);

            // Without this break, the slave, output and measurement controls would continue the
            // first group instead of starting their own.
            controlLayout.AddFlowBreakDummy();

            SlaveDualPulsingControl slaveDualPulsingControl = new SlaveDualPulsingControl(this);
            controlLayout.AddControl(slaveDualPulsingControl, WidthAdjust.HalfWidth);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            controlLayout.AddControl(pulsingOutputControl, WidthAdjust.HalfWidth);

            PulseMeasurementDelaysFreqModeControl pulseMeasurementDelaysFreqModeControl = new PulseMeasurementDelaysFreqModeControl(this);
            controlLayout.AddControl(pulseMeasurementDelaysFreqModeControl, WidthAdjust.HalfWidth);

            // Only an exact uppercase 'M' at index 8 selects the Delay3 control; any other
            // character, including 'm', falls through to Delay1. Because exactly one branch runs,
            // the page always ends with one sync output delay control.
            if (PIN[8] == 'M')
            {
                PulseSyncOutputDelay3Control pulseSyncOutputDelay3Control = new PulseSyncOutputDelay3Control(this);
                controlLayout.AddControl(pulseSyncOutputDelay3Control, WidthAdjust.HalfWidth);
            }
            else
            {
                PulseSyncOutputDelay1Control pulseSyncOutputDelay1Control = new PulseSyncOutputDelay1Control(this);
                controlLayout.AddControl(pulseSyncOutputDelay1Control, WidthAdjust.HalfWidth);
            }

            return controlLayout;
        }

        protected override Control GetPulsingStatusSubTabControl()
        {
            // The status page uses ConfigurationAutoRefreshFlowLayoutBase instead of
            // ConfigurationPageFlowLayout, and sets its direction through the Flow property in an
            // object initializer.
            ConfigurationAutoRefreshFlowLayoutBase controlLayout = new ConfigurationAutoRefreshFlowLayoutBase() { Flow = FlowDirection.TopDown };

            PulseWarningErrorThresholdPSyncBurstControl warningErrorThresholdControl = new PulseWarningErrorThresholdPSyncBurstControl(this);
            controlLayout.AddControl(warningErrorThresholdControl, WidthAdjust.HalfWidth);

            PSyncExpectedParametersControl psyncExpectedParametersControl = new PSyncExpectedParametersControl(this);
            controlLayout.AddControl(psyncExpectedParametersControl, WidthAdjust.HalfWidth);

            MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control measuredParametersControl = new MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(this);
            controlLayout.AddControl(measuredParametersControl, WidthAdjust.HalfWidth);

            // The break separates the threshold, expected and measured readouts from the three
            // warning, fault and capability displays that follow.
            controlLayout.AddFlowBreakDummy();

            PulseWarningFaultStatusControl warningFaultStatusControl = new PulseWarningFaultStatusControl(this);
            controlLayout.AddControl(warningFaultStatusControl, WidthAdjust.HalfWidth);

            PulseWarningFaultStatusPsyncBurstControl psyncBurstWarningFaultStatusControl = new PulseWarningFaultStatusPsyncBurstControl(this);
            controlLayout.AddControl(psyncBurstWarningFaultStatusControl, WidthAdjust.HalfWidth);

            PulsingCapabilitiesControl pulsingCapsControl = new PulsingCapabilitiesControl(this);
            controlLayout.AddControl(pulsingCapsControl, WidthAdjust.HalfWidth);

            return controlLayout;
        }

        #endregion //Pulsing

        #region Pulse Shaping

        /// <summary>
        /// Always adds the power and frequency edge ramping controls, then up to two optional ones,
        /// so the page holds two to four controls laid out left to right.
        /// </summary>
        protected override Control GetPulseShapingSubTabControl()
        {
            ConfigurationPageFlowLayout controlLayout = new ConfigurationPageFlowLayout();
            controlLayout.FlowDirection = FlowDirection.LeftToRight;

            PowerEdgeRampingDualPulsingControl powerEdgeRampingControl = new PowerEdgeRampingDualPulsingControl(this);
            controlLayout.AddControl(powerEdgeRampingControl, WidthAdjust.HalfWidth);

            FrequencyEdgeRampingDualPulsingControl frequencyEdgeRampingControl = new FrequencyEdgeRampingDualPulsingControl(this);
            controlLayout.AddControl(frequencyEdgeRampingControl, WidthAdjust.HalfWidth);

            // The two feature checks are independent of each other. For example, PulseModulation
            // false with PulseBoost true gives three controls: power ramping, frequency ramping
            // and boost.
            if (Features.PulseModulation)
            {
                PulseModulationControl pulseModulationControl = new PulseModulationControl(this);
                controlLayout.AddControl(pulseModulationControl, WidthAdjust.HalfWidth);
            }

            if (Features.PulseBoost)
            {
                PulseBoostControl pulseBoostControl = new PulseBoostControl(this);
                controlLayout.AddControl(pulseBoostControl, WidthAdjust.HalfWidth);
            }

            return controlLayout;
        }

        #endregion //Pulse Shaping

        #region PIN

        /// <summary>
        /// Returns a sub-tab container with two read-only tabs in fixed order, primary first, each
        /// added with the same false third argument.
        /// </summary>
        protected override Control GetPINTabControl()
        {
            ConfigurationSubTabControl pinSubTabControl = new ConfigurationSubTabControl();

            PINReadOnlyControl primary = new PINReadOnlyControl(this);
            pinSubTabControl.AddTab("Primary PIN", primary, false);

            ExtendedPINReadOnlyControl extended = new ExtendedPINReadOnlyControl(this);
            pinSubTabControl.AddTab("Extended PIN", extended, false);

            return pinSubTabControl;
        }

        #endregion //PIN

        #region Setpoint Ramping

        /// <summary>
        /// Declared virtual rather than override, so a derived device class can replace this page.
        /// The state 1 control is always added. The state 0 control is added only when DualPulsing
        /// is set, and the memory mode control always comes last. With DualPulsing off, the page
        /// shows two controls.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout controlLayout = new ConfigurationPageFlowLayout();
            controlLayout.FlowDirection = FlowDirection.LeftToRight;
            controlLayout.Alignment = PanelAlignment.Center;

            SetPointRampingMultiLevelPulsingControl setpointRampingControl1 = new SetPointRampingMultiLevelPulsingControl(this);
            // One control type serves both states, and only this value tells the two instances
            // apart. It is assigned right after construction, before the control is placed on the
            // layout.
            setpointRampingControl1.State = 1;

            controlLayout.AddControl(setpointRampingControl1, WidthAdjust.HalfWidth);

            if (Features.DualPulsing)
            {
                SetPointRampingMultiLevelPulsingControl setpointRampingControl0 = new SetPointRampingMultiLevelPulsingControl(this);
                // This second instance sits after the state 1 control, so with dual pulsing the
                // two ramping controls appear in the order state 1, then state 0.
                setpointRampingControl0.State = 0;

                controlLayout.AddControl(setpointRampingControl0, WidthAdjust.HalfWidth);
            }

            RampingMemoryConfigurationModeControl rampingMemoryConfigControl = new RampingMemoryConfigurationModeControl(this);
            controlLayout.AddControl(rampingMemoryConfigControl, WidthAdjust.HalfWidth);

            return controlLayout;
        }

        #endregion //Setpoint Ramping

        #region Serial Port

        protected override Control GetSerialPortTabControl()
        {
            // When MicroUSB is set, the USB variant is returned at once and the standard serial
            // port control is never created.
            if (Features.MicroUSB)
            {
                return new SerialPortUSBControl(this);
            }

            return new SerialPortControl(this);
        }

        #endregion //Serial Port

        #region Recipe

        protected virtual Control GetRecipeTabControl()
        {
            // The recipe control receives whatever GetEditRecipeForm returns, so overriding that
            // method also changes the editor used here. A new editor form is built each time this
            // tab is built.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Supplies the dual-pulsing final-output editor, which GetRecipeTabControl hands to the
        /// recipe control.
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }

        #endregion //Recipe

        #region IMD

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        #endregion // IMD

        #region Arc Management

        /// <summary>
        /// Arc Management.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout controlLayout = new ConfigurationPageFlowLayout();
            controlLayout.FlowDirection = FlowDirection.LeftToRight;
            controlLayout.Alignment = PanelAlignment.Center;

            // Exactly one branch runs, so the page always holds one configuration control and one
            // status control, side by side. The custom flag picks the extended before-fault pair;
            // otherwise the reflected power threshold configuration and plain status are used.
            if (Features.CustomArcManagement)
            {
                ArcConfigurationCustomExtendedBeforeFaultControl arcConfigurationControl = new ArcConfigurationCustomExtendedBeforeFaultControl(this);
                controlLayout.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);

                ArcStatusCumulativeBeforeFaultControl arcStatus = new ArcStatusCumulativeBeforeFaultControl(this);
                controlLayout.AddControl(arcStatus, WidthAdjust.HalfWidth);
            }
            else
            {
                ArcConfigurationReflectedPowerThresholdControl arcConfigurationControl = new ArcConfigurationReflectedPowerThresholdControl(this);
                controlLayout.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);

                ArcStatusControl arcStatus = new ArcStatusControl(this);
                controlLayout.AddControl(arcStatus, WidthAdjust.HalfWidth);
            }

            return controlLayout;
        }

        #endregion //Arc Management

        #region UserCard

        protected override Control GetUserCardTabControl()
        {
            // The user card tab is filled directly by the readback filter configuration control,
            // with no surrounding layout.
            return new UserReadbackFilterConfigControl(this);
        }
        #endregion // UserCard

        #region Reflected Power Timer

        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }
        #endregion Reflected Power Timer

        #region RTC

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }
        #endregion // RTC

        #region CEX

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }
        #endregion // CEX

        #region DualPulsing

        protected virtual Control GetDualPulsingTabControl()
        {
            // Declared virtual like the other new tab methods here, and returns a single
            // consolidated control, so the dual pulsing tab has no inner layout.
            return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
        }

        #endregion

        #region ConfigFile

        protected override Control GetConfigFileTabControl()
        {
            return new DeviceConfigControl(this);
        }

        #endregion

        #region General

        /// <summary>
        /// Always places the setpoint configuration first and the state control method override
        /// last. The unlocked fault latch control sits between them only when its feature flag is
        /// set, giving two or three controls.
        /// </summary>
        protected override Control GetGeneralTabControl()
        {
            ConfigurationPageFlowLayout controlLayout = new ConfigurationPageFlowLayout();

            controlLayout.FlowDirection = FlowDirection.TopDown;

            SetpointConfigDualPulsingControl setpointConfigControl = new SetpointConfigDualPulsingControl(this);
            controlLayout.AddControl(setpointConfigControl, WidthAdjust.HalfWidth);

            if (Features.UnlockedFaultSettings)
            {
                UnlockedFaultLatchStateControl unlockedFaultLatchStateControl = new UnlockedFaultLatchStateControl(this);
                controlLayout.AddControl(unlockedFaultLatchStateControl, WidthAdjust.HalfWidth);
            }

            StateControlMethodOverrideControl stateControlMethodOverrideControl = new StateControlMethodOverrideControl(this);
            controlLayout.AddControl(stateControlMethodOverrideControl, WidthAdjust.HalfWidth);
            return controlLayout;
        }

        #endregion

        #region ReflectionCoefficient

        protected override Control GetReflectionCoefficientTabControl()
        {
            return new ReflectionCoefficientControl(this);
        }
        #endregion

        #region Sync Tech

        protected override Control GetSyncTechTabControl()
        {
            return new SyncTechControl(this);
        }
        #endregion

        #region AutoStability

        protected override Control GetAutoStabilityTabControl()
        {
            // The auto stability tab uses the extended minus-DAC variant of the control for this
            // device.
            return new AutoStabilityExtendedMinusDACControl(this);
        }

        #endregion
        #endregion //Configuration

        #region Logging

        /// <summary>
        /// Set-up the Logging form
        /// </summary>
        protected override ElvoZo GetLoggingForm()
        {
            // A new logging form bound to this device is built on each call.
            LoggingForm loggingForm = new LoggingForm(this);
            return loggingForm;
        }

        #endregion //Logging

        #region SmithChart
        protected override ElvoZo GetSmithChartForm()
        {
            // Both numeric arguments are fixed here, so every Smith chart opened for this device
            // is built with the same values.
            SmithChartForm form = new SmithChartForm(this, 50, 0);
            return form;
        }
        #endregion //SmithChart

        #region Monitor

        protected override ElvoZo GetMonitorForm()
        {
            MonitorForm form = new MonitorForm(this);
            return form;
        }
        #endregion //Monitor

        #region Data Logging

        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            // The data logging entry point returns the customer internal data logging form for
            // this device.
            CustomerInternalDataLoggingForm form = new CustomerInternalDataLoggingForm(this);
            return form;
        }

        #endregion //Data Logging

        #region Statistics

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is assembled from two dual-pulsing controls, a display and an
            // acquisition-parameters control, both created inline for this device on every call.
            StatisticsForm form = new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
            return form;
        }
        #endregion //Statistics

        #region FastDAQ

        /// <summary>
        /// Picks the debug form, which has extra triggers, only in the ALTEVEL mode. Every other
        /// mode gets the standard threshold trigger form. A new form is created on each call.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            // The mode is read from AppStatus when the form is requested. A mode change therefore
            // affects the next FastDAQ form opened, not one already created. The comparison is an
            // exact match against VFPMode.AE.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQThresholdTriggersDebugForm form = new FastDAQThresholdTriggersDebugForm(this);
                return form;
            }
            else
            {
                FastDAQThresholdTriggersForm form = new FastDAQThresholdTriggersForm(this);
                return form;
            }

        }
        
        #endregion //FastDAQ
    }
}
