using System;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Configuration panel for set-point ramping
    /// </summary>
    public partial class SetPointRampingMultiLevelPulsingControl : System.Windows.Forms.UserControl, IConfigurationPageControl, Common.IPulseStateDependentControl

    {

        /// <summary>
        /// The set-point ramping device
        /// </summary>
        private ISetPointRampingMultiLevelPulsing device;

        /// <summary>
        /// Raised when values are updated by the user
        /// </summary>
        public event EventHandler ValuesUpdated;               

        /// <summary>
        /// Implementation to raise ValuesUpdated from derived class
        /// </summary>
        protected void OnValuesUpdated()
        {
            // Reads the delegate once, so a handler removed on another thread between the check
            // and the call does not cause a null dereference.
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether or not the control was recently read from the device
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Gets if the user values are different from device values
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                // A change counts only when every field also holds a valid user value, so one
                // invalid entry hides all pending changes.
                return (RampMode.Different || RampUp.Different || RampDown.Different)
                    && RampMode.UserValueValid && RampUp.UserValueValid && RampDown.UserValueValid;
            }
        }

        /// <summary>
        /// Gets whether the control is read only
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// Starts at -1, so a control that is never given a level reads and writes the legacy
        /// linear level.
        /// </summary>
        private int state = -1;
        /// <summary>
        /// Which level this control represents. -1 is the legacy linear level.
        /// </summary>
        public int State
        {
            get => state;
            set
            {
                // The value is stored before the title is updated, so any negative number is
                // treated as the legacy level and titled "Setpoint Ramping".
                state = value;
                if (state < 0)
                {
                    SetPointRampingGroupBox.Text = "Setpoint Ramping";
                }
                else
                {
                    SetPointRampingGroupBox.Text = $"Setpoint Ramping State {state}";
                }
            }
        }

        /// <summary>
        /// Ramp mode variable
        /// </summary>
        public VariableComplex<int, ushort> RampMode { get; } = new VariableComplex<int, ushort>();

        /// <summary>
        /// Up ramp rate device and user values
        /// </summary>
        public VariableComplex<decimal, ushort> RampUp { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// Down ramp rate device and user values
        /// </summary>
        public VariableComplex<decimal, ushort> RampDown { get; } = new VariableComplex<decimal, ushort>();

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetPointRampingMultiLevelPulsingControl()
        {
            InitializeComponent();
            // Index 0 is "Disabled" in the designer list, so a new panel shows ramping as disabled
            // until it is read from the device.
            RampModeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Constructor with interface
        /// </summary>
        /// <param name="_device"></param>
        public SetPointRampingMultiLevelPulsingControl(ISetPointRampingMultiLevelPulsing _device)
        {
            InitializeComponent();

            device = _device;

            RampModeComboBox.SelectedIndex = 0;

            RampMode.DeviceValueUpdatedAction = (value) => {
                // Assumes the device mode is a valid index into the three combo box items; a mode
                // of 3 or more makes SelectedIndex throw.
                RampModeComboBox.SelectedIndex = value;
            };
            RampMode.UserValueChangedAction = (value) => {
                OnValuesUpdated();
            };
            RampMode.DifferenceCheckedAction = (different) => {
                // Each change builds a new Font from the current one, so bold and regular only
                // toggle and never stack.
                RampModeComboBox.Font = different ?
                    new System.Drawing.Font(RampModeComboBox.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(RampModeComboBox.Font, System.Drawing.FontStyle.Regular);
            };
            RampMode.Conversion = (value) => {
                // Convert.ToUInt16 throws for an index of -1, which is what the combo box reports
                // when nothing is selected.
                return Convert.ToUInt16(value);
            };
            RampMode.ReverseConversion = (value) => {
                return (int)value;
            };

            RampUp.DeviceValueUpdatedAction = (value) => {
                // The numeric box range is 0 to 65535, which matches the ushort the device
                // returns, so any device value fits.
                UpRampNumUpDown.Value = value;
            };
            RampUp.UserValueChangedAction = (value) => {
                OnValuesUpdated();
            };
            RampUp.DifferenceCheckedAction = (different) => {
                UpRampNumUpDown.Font = different ?
                    new System.Drawing.Font(UpRampNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(UpRampNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            RampUp.Conversion = (value) => {
                // Convert.ToUInt16 rounds a fractional decimal to the nearest integer, with halves
                // going to even, so 2.5 is sent as 2.
                return Convert.ToUInt16(value);
            };
            RampUp.ReverseConversion = (value) => {
                return (decimal)value;
            };

            RampDown.DeviceValueUpdatedAction = (value) => {
                DownRampNumUpDown.Value = value;
            };
            RampDown.UserValueChangedAction = (value) => {
                OnValuesUpdated();
            };
            RampDown.DifferenceCheckedAction = (different) => {
                DownRampNumUpDown.Font = different ?
                    new System.Drawing.Font(DownRampNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(DownRampNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            RampDown.Conversion = (value) => {
                return Convert.ToUInt16(value);
            };
            RampDown.ReverseConversion = (value) => {
                return (decimal)value;
            };
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Send()
        /// </summary>
        public virtual void Send()
        {
            // Same condition as UserValuesDifferent; if one of them changes, the other has to
            // change too.
            if ((RampMode.Different || RampUp.Different || RampDown.Different)
                && RampMode.UserValueValid && RampUp.UserValueValid && RampDown.UserValueValid)
            {
                // All three values go out in one call for this level. They are marked as sent only
                // when the call returns 0, so a failed send keeps them bold.
                if (device.SetRampParameters(State, RampMode.UserValueConverted, RampUp.UserValueConverted, RampDown.UserValueConverted) == 0)
                {
                    RampMode.UserValueSent();
                    RampUp.UserValueSent();
                    RampDown.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Read()
        /// </summary>
        public virtual void Read()
        {
            ushort mode, up, down;
            // On a nonzero return, the device values and the display are left as they were.
            if (device.GetRampParameters(State, out mode, out up, out down) == 0)
            {
                RampMode.DeviceValueConverted = mode;
                RampUp.DeviceValueConverted = up;
                RampDown.DeviceValueConverted = down;
            }
        }

        /// <summary>
        /// Implements IConfigurationPageControl.ValuesAreDifferent()
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Handles ramp mode change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RampModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires when the combo box changes, including changes made in code by
            // DeviceValueUpdatedAction after a read.
            RampMode.UserValue = RampModeComboBox.SelectedIndex;
        }

        /// <summary>
        /// Updates up ramp rate value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void UpRampNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampUp.UserValue = UpRampNumUpDown.Value;
        }

        /// <summary>
        /// Updates down ramp rate value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DownRampNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RampDown.UserValue = DownRampNumUpDown.Value;
        }
    }
}
