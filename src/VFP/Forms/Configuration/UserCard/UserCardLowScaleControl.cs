namespace VFP.Forms.Configuration.UserCard
{
    using System;
    using System.Windows.Forms;

    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;

    using static VFP.Forms.FormStyles;

    #region Classes

    /// <summary>
    /// Control that allows the user to configure the user card low scale mode
    /// </summary>
    public partial class UserCardLowScaleControl : UserControl, IConfigurationPageControl
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UserCardLowScaleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Primary constructor
        /// </summary>
        /// <param name="device">The device to configure</param>
        public UserCardLowScaleControl(IUserCardLowScale device)
            : this()
        {
            Device = device;

            // Setting SelectedIndex raises SelectedIndexChanged, so the user value follows the
            // device value; a device value outside 0 to 1 has no matching item.
            LowScaleMode.DeviceValueUpdatedAction = new Action<int>(
                value =>
                    {
                        LowScaleModeComboBox.SelectedIndex = value;
                    });

            LowScaleMode.UserValueChangedAction = new Action<int>(
                Value =>
                    {
                        OnValuesUpdated();
                    });

            LowScaleMode.DifferenceCheckedAction = new Action<bool>(
                different =>
                    {
                        LowScaleModeComboBox.Font = different ?
                            new System.Drawing.Font(LowScaleModeComboBox.Font, System.Drawing.FontStyle.Bold) :
                            new System.Drawing.Font(LowScaleModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    });

            // The combo index is the device value: 0 is "Disabled" and 1 is "Enabled". With no
            // selection the index is -1, which does not fit a ushort.
            LowScaleMode.Conversion = value => Convert.ToUInt16(value);
            LowScaleMode.ReverseConversion = value => value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Device to configure
        /// </summary>
        protected IUserCardLowScale Device { get; set; }

        public VariableComplex<int, ushort> LowScaleMode { get; } = new VariableComplex<int, ushort>();

        #endregion

        #region Methods

        /// <summary>
        /// Call back function for when the low scale mode is to be sent from the form to the device
        /// </summary>
        public virtual void Send()
        {
            // Sent only when the value is changed and valid; a failed write stays different until
            // the next Send.
            if (LowScaleMode.Different && LowScaleMode.UserValueValid)
            {
                if (Device.SetUserCardLowScale(LowScaleMode.UserValueConverted) == 0)
                {
                    LowScaleMode.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Call back function for when the low scale mode is to be read from the device
        /// </summary>
        public virtual void Read()
        {
            var lowScaleMode = new ushort();
            // A failed read leaves the previous device value and the selection as they were.
            if (Device.GetUserCardLowScale(out lowScaleMode) == 0)
            {
                LowScaleMode.DeviceValueConverted = lowScaleMode;
            }
        }

        /// <summary>
        /// Returns true if the user value is different from the device value
        /// </summary>
        public virtual bool UserValuesDifferent => LowScaleMode.Different;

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
        /// Event handler for when the user changes the Low Scale Mode
        /// </summary>
        protected virtual void LowScaleModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item order in the combo box defines the value sent, so reordering the items changes
            // what is written.
            LowScaleMode.UserValue = LowScaleModeComboBox.SelectedIndex;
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
