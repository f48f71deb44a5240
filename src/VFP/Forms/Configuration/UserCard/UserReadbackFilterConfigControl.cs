namespace VFP.Forms.Configuration.UserCard
{
    using System;
    using System.Windows.Forms;

    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;

    using static VFP.Forms.FormStyles;

    #region Classes

    /// <summary>
    /// Control that allows the user to configure the user readback filter time constant and fast readback DAC updates
    /// </summary>
    public partial class UserReadbackFilterConfigControl : UserControl, IConfigurationPageControl
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UserReadbackFilterConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Primary constructor
        /// </summary>
        /// <param name="device">The device to configure</param>
        public UserReadbackFilterConfigControl(IUserReadbackFilterConfig device)
            : this()
        {
            Device = device;

            UserReadbackDAC.DeviceValueUpdatedAction = new Action<bool>(
                value =>
                {
                    FastUserReadBackCheckBox.Checked = value;
                });

            UserReadbackDAC.UserValueChangedAction = new Action<bool>(
                Value =>
                {
                    OnValuesUpdated();
                });

            UserReadbackDAC.DifferenceCheckedAction = new Action<bool>(
                different =>
                {
                    FastUserReadBackCheckBox.Font = different ?
                        new System.Drawing.Font(FastUserReadBackCheckBox.Font, System.Drawing.FontStyle.Bold) :
                        new System.Drawing.Font(FastUserReadBackCheckBox.Font, System.Drawing.FontStyle.Regular);
                });

            // The checkbox maps to a byte flag: checked is 1 and unchecked is 0.
            UserReadbackDAC.Conversion = value => Convert.ToByte(value);
            // Any nonzero byte from the device reads as checked.
            UserReadbackDAC.ReverseConversion = value => Convert.ToBoolean(value);

            UserFilterTimeConstant.DeviceValueUpdatedAction = new Action<decimal>(
                value =>
                    {
                        ReadbackFilterTimeConstantNumUpDown.Value = value;
                    });

            UserFilterTimeConstant.UserValueChangedAction = new Action<decimal>(
                Value =>
                    {
                        OnValuesUpdated();
                    });

            UserFilterTimeConstant.DifferenceCheckedAction = new Action<bool>(
                different =>
                    {
                        ReadbackFilterTimeConstantNumUpDown.Font = different ?
                            new System.Drawing.Font(ReadbackFilterTimeConstantNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                            new System.Drawing.Font(ReadbackFilterTimeConstantNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    });

            // Time constant in microseconds, from the label; the designer default is 7.
            UserFilterTimeConstant.Conversion = value => Convert.ToUInt32(value);
            UserFilterTimeConstant.ReverseConversion = value => value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Device to configure
        /// </summary>
        protected IUserReadbackFilterConfig Device { get; set; }


        public VariableComplex<bool, byte> UserReadbackDAC { get; } = new VariableComplex<bool, byte>();
        public VariableComplex<decimal, uint> UserFilterTimeConstant { get; } = new VariableComplex<decimal, uint>();

        /// <summary>
        /// Returns true if the user value is different from the device value
        /// </summary>
        public bool UserValuesDifferent => (UserReadbackDAC.Different && UserReadbackDAC.UserValueValid) || (UserFilterTimeConstant.Different && UserFilterTimeConstant.UserValueValid);

        #endregion

        #region Methods

        /// <summary>
        /// Call back function for when the readback filter configuration is to be sent from the form to the device
        /// </summary>
        public virtual void Send()
        {
            // Both values go to the device in one call, so a change to either one also resends the
            // other.
            if (UserReadbackDAC.Different || UserFilterTimeConstant.Different)
            {
                // Both values must be valid, because one invalid field blocks sending the other.
                if (UserReadbackDAC.UserValueValid && UserFilterTimeConstant.UserValueValid)
                {
                    // Converted here straight from UserValue, not from UserValueConverted; for the
                    // checkbox true becomes 1.
                    var readbackDAC = Convert.ToByte(UserReadbackDAC.UserValue);
                    var filterTimeConstant = Convert.ToUInt32(UserFilterTimeConstant.UserValue);
                    if (Device.SetUserReadbackFilterConfig(readbackDAC, filterTimeConstant) == 0)
                    {
                        // Both are marked sent together because the device accepted them as a
                        // pair.
                        UserFilterTimeConstant.UserValueSent();
                        UserReadbackDAC.UserValueSent();
                    }
                }
            }
        }

        /// <summary>
        /// Call back function for when the readback filter configuration is to be read from the device
        /// </summary>
        public virtual void Read()
        {
            byte readbackDAC;
            uint filterTimeConstant;
            // Both values come back from one call; on failure neither is updated.
            var readResult = Device.GetUserReadbackFilterConfig(out readbackDAC, out filterTimeConstant);
            if (readResult == 0)
            {
                // Assigned as raw values, not through DeviceValueConverted, so the reverse
                // conversions are not used here.
                UserFilterTimeConstant.DeviceValue = filterTimeConstant;
                UserReadbackDAC.DeviceValue = Convert.ToBoolean(readbackDAC);
            }
        }

        /// <summary>
        /// Returns true if the form should not be changed
        /// </summary>
        public virtual bool ReadOnly => false;

        /// <summary>
        /// Returns true if any of the values are different between the device and the user. Used for the send and read button colors
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for when the user changes the Readback Time Constant
        /// </summary>
        protected virtual void UserReadBackNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            UserFilterTimeConstant.UserValue = ReadbackFilterTimeConstantNumUpDown.Value;
        }

        /// <summary>
        /// Event handler for when the user changes the Fast Readback Updates Check Box value
        /// </summary>
        protected virtual void FastUserReadBackCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UserReadbackDAC.UserValue = FastUserReadBackCheckBox.Checked;
        }

        /// <summary>
        /// Event raised when the user changes a parameter
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Method that raises the ValuesUpdated event
        /// </summary>
        protected void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }

    #endregion
}
