/*
 * Edits four pulsing values of a device: frequency, duty cycle, enable mode and explicit enable.
 * Each is held in a VariableComplex whose actions and conversions the device constructor sets.
 * Control change handlers write user values into those objects, and Read stores what the device
 * getters return. Send writes back only values that are different and valid, and marks each one
 * sent when its device call returns 0. A user change, or a switch to a non-editable arc mode,
 * raises ValuesUpdated. The device's PulseArcModeChanged event enables or disables the inputs, and
 * the subscription is removed when the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Configuration page that shows pulse frequency, duty cycle, enable mode and explicit enable,
    /// and sends only the values the user changed.
    /// </summary>
    public class PulsingParametersTenthsSimultaneousSendControl : UserControl, IConfigurationPageControl
    {
        private IContainer components = null;
        protected AEGroupBox PulsingParametersGroupBox;
        protected AELabel ExplicitPulsingEnableLabel;
        protected AEComboBox ExplicitPulsingEnableComboBox;
        protected AELabel EnableLabel;
        protected AEComboBox EnableModeComboBox;
        protected AENumericUpDown MasterDutyCycleNumUpDown;
        protected AELabel MasterDutyCycleLabel;
        protected AENumericUpDown FrequencyNumUpDown;
        protected AELabel FrequencyLabel;
        /// <summary>
        /// When checked, Send uses the single combined frequency and duty cycle call. Nothing
        /// handles its change event, so its state matters only at the moment Send runs.
        /// </summary>
        protected AECheckBox SimultaneousSendCheckBox;

        #region Device

        /// <summary>
        /// Set only by the device constructor; the parameterless constructor leaves it null. Only
        /// EnableComboBox_SelectedIndexChanged and OnHandleDestroyed test it for null.
        /// </summary>
        private IPulsingParametersTenthsSimultaneousSend Device { get; set; }

        #endregion

        #region Difference Checking

        /// <summary>
        /// Returns true if the current user values are different from the last device values.
        /// </summary>
        public virtual bool UserValuesDifferent => Frequency.Different && Frequency.UserValueValid || DutyCycle.Different && DutyCycle.UserValueValid || EnableMode.Different && EnableMode.UserValueValid || ExplicitEnable.Different && ExplicitEnable.UserValueValid;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when values within the control are no longer known.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Raises the ValuesUpdated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        /// <summary>
        /// This page always allows editing.
        /// </summary>
        public virtual bool ReadOnly => false;

        /// <summary>
        /// Each value pairs the type the UI works in with the type the device takes. Frequency and
        /// duty cycle are decimals in the up-downs and uint or ushort tenths on the device. Enable
        /// mode and explicit enable hold combo indices that are sent as ushort and bool.
        /// </summary>
        public VariableComplex<decimal, uint> Frequency { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, ushort> DutyCycle { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<int, ushort> EnableMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, bool> ExplicitEnable { get; } = new VariableComplex<int, bool>();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Device null and sets no actions or conversions on the four values.
        /// </summary>
        public PulsingParametersTenthsSimultaneousSendControl()
        {
            InitializeComponent();
        }

        public PulsingParametersTenthsSimultaneousSendControl(IPulsingParametersTenthsSimultaneousSend _device)
        {
            InitializeComponent();

            // Must be assigned before the combo indices are set. Setting SelectedIndex raises
            // SelectedIndexChanged, and EnableComboBox_SelectedIndexChanged then reads
            // Device.PulseArcMode.
            Device = _device;

            //Setup
            EnableModeComboBox.SelectedIndex = 0;
            ExplicitPulsingEnableComboBox.SelectedIndex = 0;

            // Subscribed only after both indices are set, because the handler reads
            // EnableModeComboBox.SelectedIndex. OnHandleDestroyed removes this subscription.
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // Applies the current arc mode once so the controls start enabled or disabled
            // correctly before any change event arrives.
            Device_PulseArcModeChanged(this, EventArgs.Empty);

            // Conversions

            this.Frequency.DeviceValueUpdatedAction = (value) => FrequencyNumUpDown.Value = value; //Frequency Update
            this.Frequency.UserValueChangedAction = (value) => OnValuesUpdated();
            // A new Font is built from the current one on every check, so only the bold style
            // toggles while family and size stay the same.
            this.Frequency.DifferenceCheckedAction = (different) => FrequencyNumUpDown.Font = new Font(FrequencyNumUpDown.Font, different ? FontStyle.Bold : FontStyle.Regular); //Frequency Different
            // Frequency goes to the device in tenths of a hertz, so 100.5 Hz becomes 1005.
            this.Frequency.Conversion = value => Convert.ToUInt32(value * 10); //Frequency Conversion
            // Decimal division keeps the fraction, so a device value of 1005 shows as 100.5.
            // Convert.ToUInt32 rounds halves to even and throws OverflowException for results
            // outside the uint range.
            this.Frequency.ReverseConversion = value => value / 10m; //Frequency Reverse

            DutyCycle.DeviceValueUpdatedAction = value => MasterDutyCycleNumUpDown.Value = value; //Duty Cycle Update
            DutyCycle.UserValueChangedAction = (value) => OnValuesUpdated();
            DutyCycle.DifferenceCheckedAction = different => MasterDutyCycleNumUpDown.Font = new Font(MasterDutyCycleNumUpDown.Font, different ? FontStyle.Bold : FontStyle.Regular); //Duty Cycle Different
            // Duty cycle is likewise sent in tenths, so 50.5 % becomes 505.
            DutyCycle.Conversion = (value) => Convert.ToUInt16(value * 10); //Duty Cycle Conversion
            DutyCycle.ReverseConversion = (value) => value / 10m; //Duty Cycle Reverse

            // Setting SelectedIndex raises SelectedIndexChanged when the index changes. A device
            // read therefore also writes that index back into EnableMode.UserValue and
            // re-evaluates whether the explicit selector is enabled.
            EnableMode.DeviceValueUpdatedAction = value => EnableModeComboBox.SelectedIndex = value; //Enable Mode Update
            EnableMode.UserValueChangedAction = (value) => OnValuesUpdated();
            EnableMode.DifferenceCheckedAction = different => EnableModeComboBox.Font = new Font(EnableModeComboBox.Font, different ? FontStyle.Bold : FontStyle.Regular); //Enable Mode Different
            // An index of -1, meaning no selection, would make Convert.ToUInt16 throw
            // OverflowException.
            EnableMode.Conversion = value => Convert.ToUInt16(value); //Enable Mode Conversion
            EnableMode.ReverseConversion = value => Convert.ToInt32(value); //Enable Mode Reverse

            ExplicitEnable.DeviceValueUpdatedAction = value => ExplicitPulsingEnableComboBox.SelectedIndex = value; //Explicit Enable Update
            ExplicitEnable.UserValueChangedAction = (value) => OnValuesUpdated();
            ExplicitEnable.DifferenceCheckedAction = different => ExplicitPulsingEnableComboBox.Font = new Font(ExplicitPulsingEnableComboBox.Font, different ? FontStyle.Bold : FontStyle.Regular); //Explicit Enable Different
            // Combo index 1 is "Pulsing On"; any other index sends off.
            ExplicitEnable.Conversion = value => value == 1; //Explicit Enable Conversion
            ExplicitEnable.ReverseConversion = value => value ? 1 : 0; //Explicit Enable Reverse
        }

        #endregion

        #region Read/Write

        /// <summary>
        /// Reads frequency, duty cycle, enable mode and enable state in that order. Each read is
        /// independent, so a failed getter does not stop the ones after it.
        /// </summary>
        public virtual void Read()
        {
            // Each getter returns 0 on success; on any other result the shown value is left
            // unchanged.
            if (Device.GetPulseFrequencyTenths(out uint value) == 0) Frequency.DeviceValueConverted = value;

            if (Device.GetPulseDutyCycleTenths(out ushort usValue) == 0) DutyCycle.DeviceValueConverted = usValue;

            if (Device.GetPulseExplicitEnableMode(out ushort sValue) == 0) EnableMode.DeviceValueConverted = sValue;

            if (Device.GetPulseEnabled(out bool bValue) == 0) ExplicitEnable.DeviceValueConverted = bValue;
        }

        /// <summary>
        /// Example: with simultaneous send checked, frequency changed and duty cycle unchanged, the
        /// combined call sends both values. If the duty cycle is invalid instead, the else branch
        /// runs and frequency is sent alone. Any value that is unchanged or invalid is never sent.
        /// </summary>
        public virtual void Send()
        {
            // The combined call is used only when both values are valid, and it sends both even if
            // just one changed.
            if (SimultaneousSendCheckBox.Checked && (Frequency.Different || DutyCycle.Different) && Frequency.UserValueValid && DutyCycle.UserValueValid)
            {
                // Both values are marked sent only when the single combined call succeeds, so a
                // failure leaves both pending.
                if (Device.SetPulseFrequencyDutyCycleTenthsCombo(Frequency.UserValueConverted, DutyCycle.UserValueConverted) == 0)
                {
                    Frequency.UserValueSent();
                    DutyCycle.UserValueSent();
                }
            }
            else
            {
                // Frequency and duty cycle are sent separately here, so one can succeed while the
                // other fails and stays pending.
                if (Frequency.Different && Frequency.UserValueValid && Device.SetPulseFrequencyTenths(Frequency.UserValueConverted) == 0)
                    Frequency.UserValueSent();
                if (DutyCycle.Different && DutyCycle.UserValueValid && Device.SetPulseDutyCycleTenths(DutyCycle.UserValueConverted) == 0)
                    DutyCycle.UserValueSent();
            }
            // Enable mode and explicit enable are sent after the pulse values in either branch.
            if (EnableMode.Different && EnableMode.UserValueValid && Device.SetPulseExplicitEnableMode(EnableMode.UserValueConverted) == 0)
                EnableMode.UserValueSent();
            if (ExplicitEnable.Different && ExplicitEnable.UserValueValid && Device.SetPulseEnabled(ExplicitEnable.UserValueConverted) == 0)
                ExplicitEnable.UserValueSent();
        }

        #endregion

        #region Difference Checking

        /// <summary>
        /// Delegates to the virtual property, so a subclass that overrides UserValuesDifferent
        /// changes this result as well.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Runs on user selection and also when the constructor or a device read sets
        /// SelectedIndex, so EnableMode.UserValue follows the shown index in each of those cases.
        /// </summary>
        protected virtual void EnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableMode.UserValue = EnableModeComboBox.SelectedIndex;

            // Without a device there is no arc mode to check, so the explicit selector stays
            // usable.
            if (Device == null)
            {
                ExplicitPulsingEnableComboBox.Enabled = true;
                return;
            }

            // Explicit on/off can be chosen only in Explicit mode (index 1) and when the arc mode
            // is neither 0 nor 2.
            ExplicitPulsingEnableComboBox.Enabled = EnableMode.UserValue == 1 && Device.PulseArcMode != 0 && Device.PulseArcMode != 2;
        }

        /// <summary>
        /// Also fires when a device read sets Value through DeviceValueUpdatedAction and the value
        /// changes, so the user value then takes the device value.
        /// </summary>
        protected virtual void FrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Frequency.UserValue = FrequencyNumUpDown.Value;
        }

        protected virtual void MasterDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DutyCycle.UserValue = MasterDutyCycleNumUpDown.Value;
        }

        protected virtual void ExplicitPulsingEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExplicitEnable.UserValue = ExplicitPulsingEnableComboBox.SelectedIndex;
        }

        /// <summary>
        /// Invoked by the device's PulseArcModeChanged event and once directly from the
        /// constructor; both paths read Device, which must already be set.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Only arc modes 1 and 3 allow pulsing settings to be edited.
            if (Device.PulseArcMode == 1 || Device.PulseArcMode == 3)
            {
                FrequencyNumUpDown.Enabled = true;
                MasterDutyCycleNumUpDown.Enabled = true;
                EnableModeComboBox.Enabled = true;
                // Follows the enable-mode selection: the explicit selector is usable unless
                // Implicit (index 0) is chosen.
                ExplicitPulsingEnableComboBox.Enabled = EnableModeComboBox.SelectedIndex != 0;
            }
            else
            {
                FrequencyNumUpDown.Enabled = false;
                MasterDutyCycleNumUpDown.Enabled = false;
                EnableModeComboBox.Enabled = false;
                ExplicitPulsingEnableComboBox.Enabled = false;
                // Tells listeners that the values shown may no longer match the device once
                // editing is disabled.
                OnValuesUpdated();
            }
        }

        /// <summary>
        /// Unsubscribes from the device so it does not keep calling into a control whose handle is
        /// gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The parameterless constructor leaves Device null, so the unsubscribe is skipped in
            // that case.
            if (Device != null)
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both up-downs show one decimal place to match the tenths encoding. Their maximums are
        /// 6553.5 for duty and 429496729.5 for frequency; times ten these give 65535 and
        /// 4294967295, the largest ushort and uint values the conversions can produce.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulsingParametersGroupBox = new AEGroupBox();
            this.EnableLabel = new AELabel();
            this.EnableModeComboBox = new AEComboBox();
            this.ExplicitPulsingEnableLabel = new AELabel();
            this.ExplicitPulsingEnableComboBox = new AEComboBox();
            this.MasterDutyCycleNumUpDown = new AENumericUpDown();
            this.MasterDutyCycleLabel = new AELabel();
            this.FrequencyNumUpDown = new AENumericUpDown();
            this.FrequencyLabel = new AELabel();
            this.SimultaneousSendCheckBox = new AECheckBox();
            this.PulsingParametersGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.MasterDutyCycleNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.FrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingParametersGroupBox
            // 
            this.PulsingParametersGroupBox.BorderWidth = 1F;
            this.PulsingParametersGroupBox.Controls.Add(this.SimultaneousSendCheckBox);
            this.PulsingParametersGroupBox.Controls.Add(this.EnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.EnableModeComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.ExplicitPulsingEnableComboBox);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.MasterDutyCycleLabel);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyNumUpDown);
            this.PulsingParametersGroupBox.Controls.Add(this.FrequencyLabel);
            this.PulsingParametersGroupBox.Dock = DockStyle.Fill;
            this.PulsingParametersGroupBox.Location = new Point(0, 0);
            this.PulsingParametersGroupBox.Name = "PulsingParametersGroupBox";
            this.PulsingParametersGroupBox.Size = new Size(325, 150);
            this.PulsingParametersGroupBox.TabIndex = 0;
            this.PulsingParametersGroupBox.TabStop = false;
            this.PulsingParametersGroupBox.Text = "Pulsing Parameters";
            // 
            // EnableLabel
            // 
            this.EnableLabel.AutoSize = true;
            this.EnableLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.EnableLabel.Location = new Point(15, 96);
            this.EnableLabel.Name = "EnableLabel";
            this.EnableLabel.Size = new Size(70, 13);
            this.EnableLabel.TabIndex = 9;
            this.EnableLabel.Text = "Enable Mode";
            // 
            // EnableModeComboBox
            // 
            this.EnableModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.EnableModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EnableModeComboBox.FormattingEnabled = true;
            this.EnableModeComboBox.Items.AddRange(new object[] {
            "Implicit",
            "Explicit"});
            this.EnableModeComboBox.Location = new Point(198, 93);
            this.EnableModeComboBox.MonitorModeDependent = true;
            this.EnableModeComboBox.Name = "EnableModeComboBox";
            this.EnableModeComboBox.Size = new Size(121, 21);
            this.EnableModeComboBox.TabIndex = 8;
            this.EnableModeComboBox.SelectedIndexChanged += new EventHandler(this.EnableComboBox_SelectedIndexChanged);
            // 
            // ExplicitPulsingEnableLabel
            // 
            this.ExplicitPulsingEnableLabel.AutoSize = true;
            this.ExplicitPulsingEnableLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.ExplicitPulsingEnableLabel.Location = new Point(15, 123);
            this.ExplicitPulsingEnableLabel.Name = "ExplicitPulsingEnableLabel";
            this.ExplicitPulsingEnableLabel.Size = new Size(113, 13);
            this.ExplicitPulsingEnableLabel.TabIndex = 6;
            this.ExplicitPulsingEnableLabel.Text = "Explicit Pulsing Enable";
            // 
            // ExplicitPulsingEnableComboBox
            // 
            this.ExplicitPulsingEnableComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ExplicitPulsingEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ExplicitPulsingEnableComboBox.FormattingEnabled = true;
            this.ExplicitPulsingEnableComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.ExplicitPulsingEnableComboBox.Location = new Point(198, 120);
            this.ExplicitPulsingEnableComboBox.MonitorModeDependent = true;
            this.ExplicitPulsingEnableComboBox.Name = "ExplicitPulsingEnableComboBox";
            this.ExplicitPulsingEnableComboBox.Size = new Size(121, 21);
            this.ExplicitPulsingEnableComboBox.TabIndex = 5;
            this.ExplicitPulsingEnableComboBox.SelectedIndexChanged += new EventHandler(this.ExplicitPulsingEnableComboBox_SelectedIndexChanged);
            // 
            // MasterDutyCycleNumUpDown
            // 
            this.MasterDutyCycleNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MasterDutyCycleNumUpDown.DecimalPlaces = 1;
            this.MasterDutyCycleNumUpDown.Location = new Point(199, 44);
            this.MasterDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.MasterDutyCycleNumUpDown.MonitorModeDependent = true;
            this.MasterDutyCycleNumUpDown.Name = "MasterDutyCycleNumUpDown";
            this.MasterDutyCycleNumUpDown.Size = new Size(120, 20);
            this.MasterDutyCycleNumUpDown.TabIndex = 4;
            this.MasterDutyCycleNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MasterDutyCycleNumUpDown.ValueChanged += new EventHandler(this.MasterDutyCycleNumUpDown_ValueChanged);
            // 
            // MasterDutyCycleLabel
            // 
            this.MasterDutyCycleLabel.AutoSize = true;
            this.MasterDutyCycleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MasterDutyCycleLabel.Location = new Point(15, 46);
            this.MasterDutyCycleLabel.Name = "MasterDutyCycleLabel";
            this.MasterDutyCycleLabel.Size = new Size(110, 13);
            this.MasterDutyCycleLabel.TabIndex = 3;
            this.MasterDutyCycleLabel.Text = "Master Duty Cycle (%)";
            // 
            // FrequencyNumUpDown
            // 
            this.FrequencyNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.FrequencyNumUpDown.DecimalPlaces = 1;
            this.FrequencyNumUpDown.Location = new Point(199, 18);
            this.FrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            65536});
            this.FrequencyNumUpDown.MonitorModeDependent = true;
            this.FrequencyNumUpDown.Name = "FrequencyNumUpDown";
            this.FrequencyNumUpDown.Size = new Size(120, 20);
            this.FrequencyNumUpDown.TabIndex = 2;
            this.FrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrequencyNumUpDown.ValueChanged += new EventHandler(this.FrequencyNumUpDown_ValueChanged);
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new Point(15, 20);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new Size(79, 13);
            this.FrequencyLabel.TabIndex = 1;
            this.FrequencyLabel.Text = "Frequency (Hz)";
            // 
            // SimultaneousSendCheckBox
            // 
            this.SimultaneousSendCheckBox.AutoSize = true;
            this.SimultaneousSendCheckBox.Location = new Point(18, 70);
            this.SimultaneousSendCheckBox.Name = "SimultaneousSendCheckBox";
            this.SimultaneousSendCheckBox.Size = new Size(249, 17);
            this.SimultaneousSendCheckBox.TabIndex = 11;
            this.SimultaneousSendCheckBox.Text = "Send Frequency and Duty Cycle Simultaneously";
            this.SimultaneousSendCheckBox.UseVisualStyleBackColor = false;
            // 
            // PulsingParametersTenthsSimultaneousSendControl
            // 
            this.Controls.Add(this.PulsingParametersGroupBox);
            this.Name = "PulsingParametersTenthsSimultaneousSendControl";
            this.Size = new Size(325, 150);
            this.PulsingParametersGroupBox.ResumeLayout(false);
            this.PulsingParametersGroupBox.PerformLayout();
            ((ISupportInitialize)(this.MasterDutyCycleNumUpDown)).EndInit();
            ((ISupportInitialize)(this.FrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
