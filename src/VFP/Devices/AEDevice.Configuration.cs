/*
 * Builds the device's configuration window from the interfaces the device implements.
 * GetConfigurationForm calls one virtual getter per page in a fixed order. Each getter returns a
 * control when this device implements the matching interface, or both interfaces for side-by-side
 * pages, and null otherwise. AddPage adds only the non-null pages and counts them. Some pages are
 * also gated by Features flags, and the Frequency and Pulsing pages are themselves sub-tab
 * controls built the same way through AddSubTab. A subclass changes what appears by overriding a
 * getter, for example returning null to drop a page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;

namespace VFP.Devices
{
    public abstract partial class AEDevice
    {
        #region Configuration Window

        /// <summary>
        /// Contributes this device's configuration window to the caller's list by building it
        /// through GetConfigurationForm.
        /// </summary>
        partial void AddConfigurationForms(List<ElvoZo> forms)
        {
            forms.Add(GetConfigurationForm());
        }

        /// <summary>
        /// The configuration window with one page for each configuration interface this device
        /// implements; pages that the device has none for are left out.
        /// </summary>
        protected virtual ConfigurationForm GetConfigurationForm()
        {
            ConfigurationForm configForm = new ConfigurationForm();
            // Each AddPage call adds 1 when its getter returned a control and 0 for null, so pages
            // ends as the number of tabs actually added. For example, a device implementing only
            // ISerialPort and INetwork, with no Features flags set, ends with 2, since Frequency
            // also yields null without IFrequencyBasic.
            int pages = 0;
            // The last argument is only passed through to ConfigurationForm.AddTab. Only Arc
            // Management, Pulsing, Frequency and PIN pass false.
            pages += AddPage(configForm, "Serial Port", GetSerialPortTabControl(), true);
            pages += AddPage(configForm, "Network", GetNetworkTabControl(), true);
            pages += AddPage(configForm, "Watchdog", GetWatchDogTabControl(), true);
            pages += AddPage(configForm, "Power Limits", GetPowerLimitsTabControl(), true);
            pages += AddPage(configForm, "RTC", GetRTCTabControl(), true);
            // These pages are gated twice. The Features flag must be set before the getter is even
            // called, and the getter still returns null when the interface is missing. With the
            // flag off, the getter and any override of it are skipped.
            if (Features.ArcManagement)
            {
                pages += AddPage(configForm, "Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                pages += AddPage(configForm, "CEX", GetCexTabControl(), true);
            }
            if (Features.Pulsing)
            {
                pages += AddPage(configForm, "Pulsing", GetPulsingTabControl(), false);
            }
            // Frequency has no flag at this level; its getter checks Features.Tuning itself, for
            // the Advanced sub-tab only.
            pages += AddPage(configForm, "Frequency", GetFrequencyTabControl(), false);
            pages += AddPage(configForm, "Auto Stability", GetAutoStabilityTabControl(), true);
            pages += AddPage(configForm, "Reflected Power", GetReflectedPowerTimerTabControl(), true);
            pages += AddPage(configForm, "Control Loop Gain", GetControlLoopGainTabControl(), true);
            pages += AddPage(configForm, "Reflection Coefficient", GetReflectionCoefficientTabControl(), true);
            if (Features.UserCard)
            {
                pages += AddPage(configForm, "User Card", GetUserCardTabControl(), true);
            }
            pages += AddPage(configForm, "PIN", GetPINTabControl(), false);
            pages += AddPage(configForm, "General", GetGeneralTabControl(), true);
            pages += AddPage(configForm, "Config File", GetConfigFileTabControl(), true);
            if (Features.IMD)
            {
                pages += AddPage(configForm, "IMD", GetIMDTabControl(), true);
            }
            if (Features.SyncTech)
            {
                pages += AddPage(configForm, "SyncTech", GetSyncTechTabControl(), true);
            }
            // A device that has none of the pages gets no window.
            if (pages == 0)
            {
                // The form is created before it is known whether any page applies, so it is
                // disposed here rather than left undisposed, and the caller receives null instead.
                configForm.Dispose();
                return null;
            }
            return configForm;
        }

        /// <summary>
        /// Adds a page only when the getter built one, and returns how many it added (0 or 1), so
        /// GetConfigurationForm can count pages with a plain sum.
        /// </summary>
        private static int AddPage(ConfigurationForm configForm, string name, Control page, bool center)
        {
            if (page == null)
            {
                return 0;
            }
            configForm.AddTab(name, page, center);
            return 1;
        }

        protected virtual Control GetSerialPortTabControl()
        {
            // Single-interface pages share one pattern: the type test decides whether the device
            // supports the page, and the control is handed the device itself, cast to that
            // interface.
            return this is ISerialPort ? new SerialPortControl((ISerialPort)this) : null;
        }

        protected virtual Control GetNetworkTabControl()
        {
            return this is INetwork ? new NetworkControl((INetwork)this) : null;
        }

        protected virtual Control GetWatchDogTabControl()
        {
            return this is IWatchdog ? new WatchdogControl((IWatchdog)this) : null;
        }

        protected virtual Control GetPowerLimitsTabControl()
        {
            return this is IPowerLimitsCorrectionCoeff ? new PowerLimitsCorrectionCoeffControl((IPowerLimitsCorrectionCoeff)this) : null;
        }

        protected virtual Control GetRTCTabControl()
        {
            return this is IRealTimeClock ? new RTCControl((IRealTimeClock)this) : null;
        }

        /// <summary>
        /// Arc configuration and arc status side by side.
        /// </summary>
        protected virtual Control GetArcManagementTabControl()
        {
            // Both interfaces are required. A device implementing only one of them gets no Arc
            // Management page at all, not a half-filled one.
            if (!(this is IArcConfiguration) || !(this is IArcStatus))
            {
                return null;
            }
            // The two controls are added in this order at half width each, under LeftToRight flow.
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new ArcConfigurationControl((IArcConfiguration)this), WidthAdjust.HalfWidth);
            layout.AddControl(new ArcStatusControl((IArcStatus)this), WidthAdjust.HalfWidth);
            return layout;
        }

        /// <summary>
        /// The basic frequency page, and the advanced one on units with tuning.
        /// </summary>
        protected virtual Control GetFrequencyTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();
            // Basic is tried on every device, and Advanced only when Features.Tuning is set.
            // Example: IFrequencyBasic without tuning gives one sub-tab. Tuning with IIgnitionMode
            // and IFrequencyStepGain but no IFrequencyBasic gives only Advanced. Neither gives a
            // null page, which AddPage skips.
            int pages = AddSubTab(subTabs, "Basic", GetBasicFrequencySubTab());
            if (Features.Tuning)
            {
                pages += AddSubTab(subTabs, "Advanced", GetAdvancedFrequencySubTab());
            }
            // The sub-tab control is returned only when it holds at least one tab, so an empty tab
            // strip never becomes a page.
            return pages > 0 ? subTabs : null;
        }

        protected virtual Control GetBasicFrequencySubTab()
        {
            return this is IFrequencyBasic ? new FrequencyBasicControl((IFrequencyBasic)this) : null;
        }

        /// <summary>
        /// The ignition mode beside the frequency step gain.
        /// </summary>
        protected virtual Control GetAdvancedFrequencySubTab()
        {
            // Like the other paired pages, this needs both interfaces or it returns null.
            if (!(this is IIgnitionMode) || !(this is IFrequencyStepGain))
            {
                return null;
            }
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new IgnitionModeControl((IIgnitionMode)this), WidthAdjust.HalfWidth);
            layout.AddControl(new FrequencyStepGainControl((IFrequencyStepGain)this), WidthAdjust.HalfWidth);
            return layout;
        }

        /// <summary>
        /// The pulsing configuration, status and shaping pages.
        /// </summary>
        protected virtual Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabs = new ConfigurationSubTabControl();
            // The three sub-tabs are tried independently, so a device may show any subset of them.
            // The Pulsing page is null only when all three are.
            int pages = AddSubTab(subTabs, "Pulsing Configuration", GetPulsingConfigurationSubTabControl());
            pages += AddSubTab(subTabs, "Pulsing Status", GetPulsingStatusSubTabControl());
            pages += AddSubTab(subTabs, "Pulse Shaping", GetPulseShapingSubTabControl());
            return pages > 0 ? subTabs : null;
        }

        /// <summary>
        /// The pulsing mode beside the pulsing output.
        /// </summary>
        protected virtual Control GetPulsingConfigurationSubTabControl()
        {
            if (!(this is IPulsingMode) || !(this is IPulsingOutput))
            {
                return null;
            }
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new PulsingModeControl((IPulsingMode)this), WidthAdjust.HalfWidth);
            layout.AddControl(new PulsingOutputControl((IPulsingOutput)this), WidthAdjust.HalfWidth);
            return layout;
        }

        /// <summary>
        /// The pulsing capabilities beside the pulse warning and fault status.
        /// </summary>
        protected virtual Control GetPulsingStatusSubTabControl()
        {
            // Capabilities and warning/fault status must both be implemented, or the Pulsing
            // Status sub-tab is left out.
            if (!(this is IPulsingCapabilities) || !(this is IPulseWarningFaultStatus))
            {
                return null;
            }
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new PulsingCapabilitiesControl((IPulsingCapabilities)this), WidthAdjust.HalfWidth);
            layout.AddControl(new PulseWarningFaultStatusControl((IPulseWarningFaultStatus)this), WidthAdjust.HalfWidth);
            return layout;
        }

        /// <summary>
        /// Pulse shaping has a single control, so no side-by-side layout is built for it.
        /// </summary>
        protected virtual Control GetPulseShapingSubTabControl()
        {
            return this is IFrequencyEdgeRampingDualPulsing ? new FrequencyEdgeRampingDualPulsingControl((IFrequencyEdgeRampingDualPulsing)this) : null;
        }

        protected virtual Control GetAutoStabilityTabControl()
        {
            return this is IAutoStability ? new AutoStabilityControl((IAutoStability)this) : null;
        }

        /// <summary>
        /// Counts sub-tabs the same way AddPage counts pages. The last AddTab argument is false for
        /// every sub-tab.
        /// </summary>
        private static int AddSubTab(ConfigurationSubTabControl subTabs, string name, Control page)
        {
            if (page == null)
            {
                return 0;
            }
            subTabs.AddTab(name, page, false);
            return 1;
        }

        protected virtual Control GetCexTabControl()
        {
            return this is ICexControl ? new CexControl((ICexControl)this) : null;
        }

        protected virtual Control GetReflectedPowerTimerTabControl()
        {
            return this is IReflectedPowerTimer ? new ReflectedPowerTimerControl((IReflectedPowerTimer)this) : null;
        }

        protected virtual Control GetControlLoopGainTabControl()
        {
            return this is IControlLoopGain ? new ControlLoopGainControl((IControlLoopGain)this) : null;
        }

        protected virtual Control GetReflectionCoefficientTabControl()
        {
            return this is IReflectionCoefficient ? new ReflectionCoefficientControl((IReflectionCoefficient)this) : null;
        }

        /// <summary>
        /// The user readback filter and the user card low scale.
        /// </summary>
        protected virtual Control GetUserCardTabControl()
        {
            // Besides the Features.UserCard check in GetConfigurationForm, this page also needs
            // both interfaces.
            if (!(this is IUserReadbackFilterConfig) || !(this is IUserCardLowScale))
            {
                return null;
            }
            ConfigurationPageFlowLayout layout = new ConfigurationPageFlowLayout();
            layout.FlowDirection = FlowDirection.LeftToRight;
            layout.AddControl(new UserReadbackFilterConfigControl((IUserReadbackFilterConfig)this), WidthAdjust.HalfWidth);
            layout.AddControl(new UserCardLowScaleControl((IUserCardLowScale)this), WidthAdjust.HalfWidth);
            return layout;
        }

        protected virtual Control GetPINTabControl()
        {
            // The PIN page is built from the read-only PIN interface.
            return this is IPINReadOnly ? new PINReadOnlyControl((IPINReadOnly)this) : null;
        }

        protected virtual Control GetGeneralTabControl()
        {
            // The General page currently holds only the setpoint change mask time control.
            return this is ISetpointChangeMaskTime ? new SetpointChangeMaskTimeControl((ISetpointChangeMaskTime)this) : null;
        }

        protected virtual Control GetConfigFileTabControl()
        {
            return this is IDeviceConfig ? new DeviceConfigControl((IDeviceConfig)this) : null;
        }

        protected virtual Control GetIMDTabControl()
        {
            return this is IIMDControl ? new IMDControl((IIMDControl)this) : null;
        }

        protected virtual Control GetSyncTechTabControl()
        {
            return this is ISyncTech ? new SyncTechControl((ISyncTech)this) : null;
        }

        #endregion
    }
}
