using System;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>Control to read/set "Initial Delay Time," "Setpoint Delay Time," "Reflected Power Threshold," and "Reflected Threshold Delay" values.</summary>
    public partial class ArcConfigurationCustomControl : UserControl, IConfigurationPageControl
    {
        /// <summary>Device instance from which the object retrieves non-user-configured values.</summary>
        protected IArcConfigurationCustom Device { get; set; }

        /// <summary>Whether the parameter values in this control are different from the values in the device.</summary>
        /// <remarks>Returns true if any user parameter value stored in this object different from the value stored in the device's properties, otherwise return false.</remarks>
        public virtual bool UserValuesDifferent
        {
            // Each value counts only if it both differs from the device and is valid. An invalid
            // edit alone leaves this false, and Send skips the same values.
            get
            {
                if (ArcMode.Different && ArcMode.UserValueValid)
                    return true;
                if (InitialDelayTime.Different && InitialDelayTime.UserValueValid)
                    return true;
                if (SetpointDelayTime.Different && SetpointDelayTime.UserValueValid)
                    return true;
                if (RflThresholdHigh.Different && RflThresholdHigh.UserValueValid)
                    return true;
                if (RflHighThresholdDelay.Different && RflHighThresholdDelay.UserValueValid)
                    return true;
                if (RflThresholdLow.Different && RflThresholdLow.UserValueValid)
                    return true;
                if (RflLowThresholdDelay.Different && RflLowThresholdDelay.UserValueValid)
                    return true;
                return false;
            }
        }

        /// <summary>Event handlers assigned to this event will be called after the control's values have been updated.</summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Not supported.
        /// </summary>
        public bool ReadOnly
        {
            // This control is always editable; ReadOnly always returns false.
            get { return false; }
        }

        /// <summary>Raises the ValuesUpdated event.</summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>Variable holding the user Arc Protection mode value and defining its behavior.</summary>
        public VariableComplex<int, ushort> ArcMode { get; private set; } = new VariableComplex<int, ushort>();
        /// <summary>Variable holding the user Initial Delay Time value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> InitialDelayTime { get; private set; } = new VariableComplex<decimal, ushort>();
        /// <summary>Variable holding the user Setpoint Delay Time value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> SetpointDelayTime { get; private set; } = new VariableComplex<decimal, ushort>();
        /// <summary>Variable holding the user High Reflected Power Threshold value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> RflThresholdHigh { get; private set; } = new VariableComplex<decimal, ushort>();
        /// <summary>Variable holding the user High Reflected Threshold Delay value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> RflHighThresholdDelay { get; private set; } = new VariableComplex<decimal, ushort>();
        /// <summary>Variable holding the user Low Reflected Power Threshold value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> RflThresholdLow { get; private set; } = new VariableComplex<decimal, ushort>();
        /// <summary>Variable holding the user Low Reflected Threshold Delay value and defining its behavior.</summary>
        public VariableComplex<decimal, ushort> RflLowThresholdDelay { get; private set; } = new VariableComplex<decimal, ushort>();

        /// <summary>Design constructor.</summary>
        public ArcConfigurationCustomControl()
        {
            InitializeComponent();
        }

        /// <summary>Initializes a new instance of this control.</summary>
        /// <param name="_device">Instance of a device associated with this configuration parameters.</param>
        public ArcConfigurationCustomControl(IArcConfigurationCustom _device)
        {
            InitializeComponent();

            // Device must be non-null here, because the event subscription dereferences it right
            // away. The design constructor leaves Device null. In that case Read, Send and
            // SetEnabledControls would throw, so OnLoad must not run for a designer-only instance.
            Device = _device;
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // Writing the device value into the combo box raises SelectedIndexChanged, which
            // stores it as the user value. OnValuesUpdated is called explicitly afterwards; the
            // numeric variables instead raise it through UserValueChangedAction.
            ArcMode.DeviceValueUpdatedAction = new Action<int>(value =>
            {
                ArcProtectionComboBox.SelectedIndex = value;
                OnValuesUpdated();
            });
            // Each DifferenceCheckedAction replaces the control's Font with a bold or regular
            // copy. This is how edited values, the ones that differ from the device, appear in
            // bold.
            ArcMode.DifferenceCheckedAction = new Action<bool>(different => ArcProtectionComboBox.Font = different ? new Font(ArcProtectionComboBox.Font, FontStyle.Bold) : new Font(ArcProtectionComboBox.Font, FontStyle.Regular));
            // The Arc Protection combo box lists "Disable" at index 0 and "Enable" at index 1. The
            // device mode is 0 for disabled and 2 for enabled, so index 1 converts to 2. Any other
            // index throws, so SelectedIndex must be 0 or 1 before UserValueConverted is read.
            ArcMode.Conversion = value =>
            {
                switch (value)
                {
                    case 0: return 0;
                    case 1: return 2;
                    default:
                        throw new Exception();
                }
            };
            // Any device mode other than 2 maps to index 0 ("Disable"). A device value of 1 or 3
            // therefore shows as disabled. The combo box never gets an index outside 0..1 this
            // way.
            ArcMode.ReverseConversion = value =>
            {
                switch (value)
                {
                    case 2: return 1;
                    default: return 0;
                }
            };

            InitialDelayTime.DeviceValueUpdatedAction = new Action<decimal>(value => InitialDelayTimeNumUpDown.Value = value);
            InitialDelayTime.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            InitialDelayTime.DifferenceCheckedAction = new Action<bool>(different => InitialDelayTimeNumUpDown.Font = different ? new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Bold) : new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Regular));
            // Convert.ToUInt16 rounds to the nearest whole number and throws OverflowException
            // outside 0..65535. The designer caps these controls at 65535 with a minimum of 0, so
            // the edit range and the device range match.
            InitialDelayTime.Conversion = value => Convert.ToUInt16(value);
            InitialDelayTime.ReverseConversion = value => value;

            SetpointDelayTime.DeviceValueUpdatedAction = new Action<decimal>(value => SetpointDelayTimeNumUpDown.Value = value);
            SetpointDelayTime.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            SetpointDelayTime.DifferenceCheckedAction = new Action<bool>(different => SetpointDelayTimeNumUpDown.Font = different ? new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Bold) : new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Regular));
            // The Setpoint Delay control allows 0..65535, the range of Convert.ToUInt16.
            SetpointDelayTime.Conversion = value => Convert.ToUInt16(value);
            SetpointDelayTime.ReverseConversion = value => value;

            RflThresholdHigh.DeviceValueUpdatedAction = new Action<decimal>(value => HighReflectedPowerThresholdNumUpDown.Value = value);
            RflThresholdHigh.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            RflThresholdHigh.DifferenceCheckedAction = new Action<bool>(different => HighReflectedPowerThresholdNumUpDown.Font = different ? new Font(HighReflectedPowerThresholdNumUpDown.Font, FontStyle.Bold) : new Font(HighReflectedPowerThresholdNumUpDown.Font, FontStyle.Regular));
            RflThresholdHigh.Conversion = value => Convert.ToUInt16(value);
            RflThresholdHigh.ReverseConversion = value => value;

            RflHighThresholdDelay.DeviceValueUpdatedAction = new Action<decimal>(value => HighReflectedThresholdDelayNumUpDown.Value = value);
            RflHighThresholdDelay.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            RflHighThresholdDelay.DifferenceCheckedAction = new Action<bool>(different => HighReflectedThresholdDelayNumUpDown.Font = different ? new Font(HighReflectedThresholdDelayNumUpDown.Font, FontStyle.Bold) : new Font(HighReflectedThresholdDelayNumUpDown.Font, FontStyle.Regular));
            RflHighThresholdDelay.Conversion = value => Convert.ToUInt16(value);
            RflHighThresholdDelay.ReverseConversion = value => value;

            RflThresholdLow.DeviceValueUpdatedAction = new Action<decimal>(value => LowReflectedPowerThresholdNumUpDown.Value = value);
            RflThresholdLow.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            RflThresholdLow.DifferenceCheckedAction = new Action<bool>(different => LowReflectedPowerThresholdNumUpDown.Font = different ? new Font(LowReflectedPowerThresholdNumUpDown.Font, FontStyle.Bold) : new Font(LowReflectedPowerThresholdNumUpDown.Font, FontStyle.Regular));
            RflThresholdLow.Conversion = value => Convert.ToUInt16(value);
            RflThresholdLow.ReverseConversion = value => value;

            RflLowThresholdDelay.DeviceValueUpdatedAction = new Action<decimal>(value => LowReflectedThresholdDelayNumUpDown.Value = value);
            RflLowThresholdDelay.UserValueChangedAction = new Action<decimal>(_ => OnValuesUpdated());
            RflLowThresholdDelay.DifferenceCheckedAction = new Action<bool>(different => LowReflectedThresholdDelayNumUpDown.Font = different ? new Font(LowReflectedThresholdDelayNumUpDown.Font, FontStyle.Bold) : new Font(LowReflectedThresholdDelayNumUpDown.Font, FontStyle.Regular));
            RflLowThresholdDelay.Conversion = value => Convert.ToUInt16(value);
            RflLowThresholdDelay.ReverseConversion = value => value;
        }

        /// <summary>Gets values from the device associated with this instance and stores the values in this control.</summary>
        public virtual void Read()
        {
            // Each value is read independently. A nonzero result leaves that variable's device
            // value unchanged and moves on to the next one. A failed read therefore never clears a
            // previously read value.
            ushort arcMode = 0;
            var result = Device.GetPulseArcManagementMode(out arcMode);
            if (result == 0)
                ArcMode.DeviceValueConverted = arcMode;
            ushort initialDE = 0;
            result = Device.GetArcInitialDelayTime(out initialDE);
            if (result == 0)
                InitialDelayTime.DeviceValueConverted = initialDE;
            ushort setpointDE = 0;
            result = Device.GetArcSetpointDelayTime(out setpointDE);
            if (result == 0)
                SetpointDelayTime.DeviceValueConverted = setpointDE;
            ushort reflectedPT = 0;
            result = Device.GetArcReflectedPowerThreshold(out reflectedPT);
            if (result == 0)
                RflThresholdHigh.DeviceValueConverted = reflectedPT;
            ushort reflectedDE = 0;
            result = Device.GetArcReflectedThresholdDelay(out reflectedDE);
            if (result == 0)
                RflHighThresholdDelay.DeviceValueConverted = reflectedDE;
            ushort lowReflectedPT = 0;
            result = Device.GetArcLowReflectedPowerThreshold(out lowReflectedPT);
            if (result == 0)
                RflThresholdLow.DeviceValueConverted = lowReflectedPT;
            ushort lowreflectedDE = 0;
            result = Device.GetArcLowReflectedThresholdDelay(out lowreflectedDE);
            if (result == 0)
                RflLowThresholdDelay.DeviceValueConverted = lowreflectedDE;
        }

        /// <summary>Sends any changed values to the device associated with this instance.</summary>
        /// <remarks>This function will not update any values with an empty user value.</remarks>
        public virtual void Send()
        {
            // Values are sent in a fixed order, and each is marked as sent only on a zero result.
            // A failure leaves that value different so a later Send retries it. The other values
            // are still attempted.
            if (ArcMode.Different && ArcMode.UserValueValid)
                if (Device.SetPulseArcManagementMode(ArcMode.UserValueConverted) == 0)
                    ArcMode.UserValueSent();
            if (InitialDelayTime.Different && InitialDelayTime.UserValueValid)
                if (Device.SetArcInitialDelayTime(InitialDelayTime.UserValueConverted) == 0)
                    InitialDelayTime.UserValueSent();
            if (SetpointDelayTime.Different && SetpointDelayTime.UserValueValid)
                if (Device.SetArcSetpointDelayTime(SetpointDelayTime.UserValueConverted) == 0)
                    SetpointDelayTime.UserValueSent();
            if (RflThresholdHigh.Different && RflThresholdHigh.UserValueValid)
                if (Device.SetArcReflectedPowerThreshold(RflThresholdHigh.UserValueConverted) == 0)
                    RflThresholdHigh.UserValueSent();
            if (RflHighThresholdDelay.Different && RflHighThresholdDelay.UserValueValid)
                if (Device.SetArcReflectedThresholdDelay(RflHighThresholdDelay.UserValueConverted) == 0)
                    RflHighThresholdDelay.UserValueSent();
            if (RflThresholdLow.Different && RflThresholdLow.UserValueValid)
                if (Device.SetArcLowReflectedPowerThreshold(RflThresholdLow.UserValueConverted) == 0)
                    RflThresholdLow.UserValueSent();
            if (RflLowThresholdDelay.Different && RflLowThresholdDelay.UserValueValid)
                if (Device.SetArcLowReflectedThresholdDelay(RflLowThresholdDelay.UserValueConverted) == 0)
                    RflLowThresholdDelay.UserValueSent();
        }

        /// <summary>Returns if the parameter values in the control are different from the values in the device.</summary>
        /// <returns>True if any parameter value stored in the control is different from the value stored in the stored properties of the device, otherwise false.</returns>
        public virtual bool ValuesAreDifferent()
        {
            // This is the same check as UserValuesDifferent, exposed as a method.
            return UserValuesDifferent;
        }

        /// <summary>Enables or disable controls based on current settings.</summary>
        protected virtual void SetEnabledControls()
        {
            // The numeric fields follow the device's PulseArcMode, not the combo box selection.
            // They are editable only when the device reports mode 2, the converted value of
            // "Enable". They start disabled in the designer and are set here on load and on every
            // PulseArcModeChanged.
            if (Device.PulseArcMode == 2)
            {
                InitialDelayTimeNumUpDown.Enabled = true;
                SetpointDelayTimeNumUpDown.Enabled = true;
                HighReflectedPowerThresholdNumUpDown.Enabled = true;
                HighReflectedThresholdDelayNumUpDown.Enabled = true;
                LowReflectedPowerThresholdNumUpDown.Enabled = true;
                LowReflectedThresholdDelayNumUpDown.Enabled = true;
            }
            else
            {
                InitialDelayTimeNumUpDown.Enabled = false;
                SetpointDelayTimeNumUpDown.Enabled = false;
                HighReflectedPowerThresholdNumUpDown.Enabled = false;
                HighReflectedThresholdDelayNumUpDown.Enabled = false;
                LowReflectedPowerThresholdNumUpDown.Enabled = false;
                LowReflectedThresholdDelayNumUpDown.Enabled = false;
            }
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void ArcProtectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Arc mode is sent to the device as soon as the selection changes, without waiting for
            // Send. UserValueSent runs only when the setter returns 0, so on failure the value
            // stays marked as different and Send retries it. Setting SelectedIndex from a device
            // read raises this handler too; it sends only while the value still differs.
            ArcMode.UserValue = ArcProtectionComboBox.SelectedIndex;
            if (ArcMode.Different && ArcMode.UserValueValid)
                if (Device.SetPulseArcManagementMode(ArcMode.UserValueConverted) == 0)
                    ArcMode.UserValueSent();
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void InitialDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            InitialDelayTime.UserValue = InitialDelayTimeNumUpDown.Value;
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void SetpointDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetpointDelayTime.UserValue = SetpointDelayTimeNumUpDown.Value;
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void HighReflectedPowerThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RflThresholdHigh.UserValue = HighReflectedPowerThresholdNumUpDown.Value;
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void HighReflectedThresholdDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RflHighThresholdDelay.UserValue = HighReflectedThresholdDelayNumUpDown.Value;
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void LowReflectedPowerThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RflThresholdLow.UserValue = LowReflectedPowerThresholdNumUpDown.Value;
        }

        /// <summary>Updates the user variable value storage when the associated control value is changed and any other actions defined by the VariableComplex object.</summary>
        protected virtual void LowReflectedThresholdDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RflLowThresholdDelay.UserValue = LowReflectedThresholdDelayNumUpDown.Value;
        }

        /// <summary>
        /// This can be raised by the device. It updates controls directly, so it must arrive on the
        /// UI thread.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        /// <summary>
        /// The subscription is removed when the handle is destroyed, so the device no longer holds
        /// a reference to this control. If the handle is recreated, the subscription is not
        /// restored.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (Device != null)
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            base.OnHandleDestroyed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetEnabledControls();
        }
    }
}
