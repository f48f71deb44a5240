/*
 * Binds four pulse settings of a device to up-down and combo box controls on a configuration page:
 * frequency, master duty cycle, enable mode and explicit enable. Each setting lives in a
 * VariableComplex that pairs the control's value type with the device's type. The constructor
 * gives each one Conversion and ReverseConversion delegates plus callbacks for device updates,
 * user edits and difference checks. Read pulls each value from Device, control events push edits
 * back as user values, and Send writes only the settings that are both different and valid. Read
 * and Send call Device directly, so they need the constructor that takes a device.
 */
using System;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// UserControl for setting pulsing parameters. This control takes the non-pulse-arc control capability of
    /// pulse shapes and displays them.
    /// </summary>
    public partial class PulsingParametersMinusPulseArcControl : UserControl, IConfigurationPageControl
    {
        #region Properties
        /// <summary>
        /// Stays null after the parameterless constructor, and the enable-mode handler uses that to
        /// leave the explicit combo box enabled.
        /// </summary>
        protected IPulsingParametersMinusPulseArc Device { get; set; }
        public VariableComplex<decimal, uint> Frequency { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, ushort> DutyCycle { get; } = new VariableComplex<decimal, ushort>();
        /// <summary>
        /// The control side is the combo box index, where 0 is Implicit and 1 is Explicit from the
        /// designer items; the device side is a ushort mode.
        /// </summary>
        public VariableComplex<Int32, ushort> EnableMode { get; } = new VariableComplex<Int32, ushort>();
        public VariableComplex<Int32, bool> ExplicitEnable { get; } = new VariableComplex<int, bool>();
        public virtual bool UserValuesDifferent
        {
            get
            {
                // A setting counts only when it is both different and valid, so an invalid user
                // edit on its own never makes this true.
                if (Frequency.Different && Frequency.UserValueValid ||
                    DutyCycle.Different && DutyCycle.UserValueValid ||
                    EnableMode.Different && EnableMode.UserValueValid ||
                    ExplicitEnable.Different && ExplicitEnable.UserValueValid)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region Constructors
        public PulsingParametersMinusPulseArcControl()
        {
            InitializeComponent();
        }
        public PulsingParametersMinusPulseArcControl(IPulsingParametersMinusPulseArc _device)
        {
            InitializeComponent();
            Device = _device;

            // Set combo boxes index to zero
            EnableModeComboBox.SelectedIndex = 0;
            ExplicitPulsingEnableComboBox.SelectedIndex = 0;

            // Frequency
            Frequency.DeviceValueUpdatedAction = DeviceFrequencyReceived;
            Frequency.UserValueChangedAction = UserFrequencyChanged;
            Frequency.DifferenceCheckedAction = FrequencyDifferenceChecked;
            // Convert.ToUInt32 rounds a decimal to the nearest integer with halves going to the
            // even neighbour, so 2.5 becomes 2 and 3.5 becomes 4, and it throws OverflowException
            // outside the uint range.
            Frequency.Conversion =
                (value) => Convert.ToUInt32(value);
            Frequency.ReverseConversion =
                (value) => (decimal)value;

            // Master Duty Cycle
            DutyCycle.DeviceValueUpdatedAction = DeviceDutyCycleReceived;
            DutyCycle.UserValueChangedAction = UserDutyCycleChanged;
            DutyCycle.DifferenceCheckedAction = DutyCycleDifferenceChecked;
            // The up-down's maximum of 65535 matches the top of the ushort range this conversion
            // accepts.
            DutyCycle.Conversion =
                (value) => Convert.ToUInt16(value);
            DutyCycle.ReverseConversion =
                (value) => (decimal)value;

            // Enable Mode
            EnableMode.DeviceValueUpdatedAction = DeviceEnableModeReceived;
            EnableMode.UserValueChangedAction = UserEnableModeChanged;
            EnableMode.DifferenceCheckedAction = EnableModeDifferenceChecked;
            EnableMode.Conversion =
                (value) => Convert.ToUInt16(value);
            // The index passes back unchanged, so a device mode of 1 selects index 1, Explicit.
            EnableMode.ReverseConversion =
                (value) => value;

            // Explicit Enable
            ExplicitEnable.DeviceValueUpdatedAction = DeviceExplicitEnableReceived;
            ExplicitEnable.UserValueChangedAction = UserExplicitEnableChanged;
            ExplicitEnable.DifferenceCheckedAction = ExplicitEnableDifferenceChecked;
            // Only index 1, Pulsing On, maps to true; index 0 and any other index, such as -1 with
            // nothing selected, map to false.
            ExplicitEnable.Conversion =
                (value) =>
                {
                    if (value == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                };
            // true maps back to index 1 and false to index 0, matching the order of the combo box
            // items.
            ExplicitEnable.ReverseConversion =
                (value) =>
                {
                    if (value)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                };
        }
        #endregion
        #region Methods
        /// <summary>
        /// Each get is tried on its own, and a non-zero status skips only that setting, leaving its
        /// earlier device value in place while the others still update.
        /// </summary>
        public virtual void Read()
        {
            uint frequency;
            if (Device.GetPulseFrequency(out frequency) == 0)
            {
                Frequency.DeviceValueConverted = frequency;
            }

            ushort masterDutyCycle;
            if (Device.GetPulseDutyCycle(out masterDutyCycle) == 0)
            {
                DutyCycle.DeviceValueConverted = masterDutyCycle;
            }

            ushort enableMode;
            if (Device.GetPulseExplicitEnableMode(out enableMode) == 0)
            {
                EnableMode.DeviceValueConverted = enableMode;
            }

            bool enable;
            if (Device.GetPulseEnabled(out enable) == 0)
            {
                ExplicitEnable.DeviceValueConverted = enable;
            }
        }
        /// <summary>
        /// Each setting is written independently; when a set call returns non-zero, UserValueSent
        /// is not called, so that value stays different and is retried on the next Send.
        /// </summary>
        public virtual void Send()
        {
            if (Frequency.Different && Frequency.UserValueValid && Device.SetPulseFrequency(Frequency.UserValueConverted) == 0)
            {
                Frequency.UserValueSent();
            }

            if (DutyCycle.Different && DutyCycle.UserValueValid && Device.SetPulseDutyCycle(DutyCycle.UserValueConverted) == 0)
            {
                DutyCycle.UserValueSent();
            }

            if (EnableMode.Different && EnableMode.UserValueValid && Device.SetPulseExplicitEnableMode(EnableMode.UserValueConverted) == 0)
            {
                EnableMode.UserValueSent();
            }

            if (ExplicitEnable.Different && ExplicitEnable.UserValueValid && Device.SetPulseEnabled(ExplicitEnable.UserValueConverted) == 0)
            {
                ExplicitEnable.UserValueSent();
            }
        }
        /// <summary>
        /// Returns UserValuesDifferent, so a subclass overriding that property changes this answer
        /// too.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }
        protected virtual void EnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableMode.UserValue = EnableModeComboBox.SelectedIndex;
            if (Device == null)
                ExplicitPulsingEnableComboBox.Enabled = true;
            else
            {
                // Explicit pulsing can be chosen only in Explicit mode (index 1); Implicit
                // disables the explicit combo box without changing its selection.
                if (EnableModeComboBox.SelectedIndex == 1)
                    ExplicitPulsingEnableComboBox.Enabled = true;
                else
                    ExplicitPulsingEnableComboBox.Enabled = false;
            }            
        }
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
        #endregion
        #region Events
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Runs from each user-changed callback, so every accepted user edit notifies subscribers.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Always false in this class; subclasses may override it.
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }

        #region Action Functions
        private void DeviceFrequencyReceived(decimal value)
        {
            // Setting Value raises ValueChanged, which feeds the device value back through
            // FrequencyNumUpDown_ValueChanged as the user value; NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside its minimum and maximum.
            FrequencyNumUpDown.Value = value;
        }
        private void UserFrequencyChanged(decimal value)
        {
            OnValuesUpdated();
        }
        /// <summary>
        /// Bold marks a user value that differs from the device value, and regular marks one that
        /// matches.
        /// </summary>
        private void FrequencyDifferenceChecked(bool different)
        {
            if (different)
            {
                FrequencyNumUpDown.Font = new System.Drawing.Font(FrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                FrequencyNumUpDown.Font = new System.Drawing.Font(FrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
        }
        private void DeviceDutyCycleReceived(decimal value)
        {
            MasterDutyCycleNumUpDown.Value = value;
        }
        private void UserDutyCycleChanged(decimal value)
        {
            OnValuesUpdated();
        }
        private void EnableModeDifferenceChecked(bool different)
        {
            if (different)
            {
                EnableModeComboBox.Font = new System.Drawing.Font(EnableModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                EnableModeComboBox.Font = new System.Drawing.Font(EnableModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
        }
        private void DeviceEnableModeReceived(int value)
        {
            // Setting the index raises EnableComboBox_SelectedIndexChanged, which copies the mode
            // into the user value and re-evaluates whether the explicit combo box is enabled.
            EnableModeComboBox.SelectedIndex = value;
        }
        private void DutyCycleDifferenceChecked(bool different)
        {
            if (different)
            {
                MasterDutyCycleNumUpDown.Font = new System.Drawing.Font(MasterDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                MasterDutyCycleNumUpDown.Font = new System.Drawing.Font(MasterDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
        }
        private void UserEnableModeChanged(Int32 value)
        {
            OnValuesUpdated();
        }
        private void DeviceExplicitEnableReceived(int value)
        {
            // Setting the index raises ExplicitPulsingEnableComboBox_SelectedIndexChanged, which
            // stores the same index as the user value.
            ExplicitPulsingEnableComboBox.SelectedIndex = value;
        }
        private void UserExplicitEnableChanged(Int32 value)
        {
            OnValuesUpdated();
        }
        private void ExplicitEnableDifferenceChecked(bool different)
        {
            if (different)
            {
                ExplicitPulsingEnableComboBox.Font = new System.Drawing.Font(ExplicitPulsingEnableComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                ExplicitPulsingEnableComboBox.Font = new System.Drawing.Font(ExplicitPulsingEnableComboBox.Font, System.Drawing.FontStyle.Regular);
            }
        }
        #endregion
    }
}
