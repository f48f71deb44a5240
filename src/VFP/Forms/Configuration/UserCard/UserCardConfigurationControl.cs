namespace VFP.Forms.Configuration.UserCard
{
    using System;
    using System.Windows.Forms;

    using VFP.Forms.BaseControls;
    using VFP.Forms.Common;

    using static VFP.Forms.FormStyles;

    #region Classes

    /// <summary>
    /// Control that allows the user to configure the number of single and dual external regulation feedback inputs
    /// </summary>
    public partial class UserCardConfigurationControl : UserControl, IConfigurationPageControl
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UserCardConfigurationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Primary constructor
        /// </summary>
        /// <param name="device">The device to configure</param>
        public UserCardConfigurationControl(IUserCardConfiguration device)
            : this()
        {
            Device = device;

            // Writes the device value into the spinner, which raises ValueChanged and so also sets
            // the user value to match.
            SingleExtFeedbackInputs.DeviceValueUpdatedAction = new Action<decimal>(
                value =>
                    {
                        SingleRegulationInputsNumUpDown.Value = value;
                    });

            SingleExtFeedbackInputs.UserValueChangedAction = new Action<decimal>(
                Value =>
                    {
                        OnValuesUpdated();
                    });

            // Bold marks a control whose user value differs from the device value; regular means
            // they match.
            SingleExtFeedbackInputs.DifferenceCheckedAction = new Action<bool>(
                different =>
                    {
                        SingleRegulationInputsNumUpDown.Font = different ?
                            new System.Drawing.Font(SingleRegulationInputsNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                            new System.Drawing.Font(SingleRegulationInputsNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    });

            // The spinner holds decimals while the device takes a uint, so this converts for
            // sending; a negative or fractional entry rounds or throws inside Convert.
            SingleExtFeedbackInputs.Conversion = value => Convert.ToUInt32(value);
            // Device values arrive as uint and widen to decimal with no loss.
            SingleExtFeedbackInputs.ReverseConversion = value => value;

            DualExtFeedbackInputs.DeviceValueUpdatedAction = new Action<decimal>(
                value =>
                {
                    DualRegulationInputsNumUpDown.Value = value;
                });

            DualExtFeedbackInputs.UserValueChangedAction = new Action<decimal>(
                Value =>
                {
                    OnValuesUpdated();
                });

            DualExtFeedbackInputs.DifferenceCheckedAction = new Action<bool>(
                different =>
                {
                    DualRegulationInputsNumUpDown.Font = different ?
                        new System.Drawing.Font(DualRegulationInputsNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                        new System.Drawing.Font(DualRegulationInputsNumUpDown.Font, System.Drawing.FontStyle.Regular);
                });

            DualExtFeedbackInputs.Conversion = value => Convert.ToUInt32(value);
            DualExtFeedbackInputs.ReverseConversion = value => value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Device to configure
        /// </summary>
        protected IUserCardConfiguration Device { get; set; }

        public VariableComplex<decimal, uint> SingleExtFeedbackInputs { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> DualExtFeedbackInputs { get; } = new VariableComplex<decimal, uint>();

        #endregion

        #region Methods

        /// <summary>
        /// Call back function for when the changed values are to be sent from the form to the device
        /// </summary>
        public virtual void Send()
        {
            // Only a changed and valid value is sent, so an unchanged field never writes to the
            // device.
            if (SingleExtFeedbackInputs.Different && SingleExtFeedbackInputs.UserValueValid)
            {
                // Argument 1 selects the single input count and 2 the dual count; a return of 0 is
                // taken as success.
                if (Device.SetUserCardNumberExternalFeedbackInputs(1, SingleExtFeedbackInputs.UserValueConverted) == 0)
                {
                    // Marked sent only on success, so a failed write stays different and bold, and
                    // the next Send retries it.
                    SingleExtFeedbackInputs.UserValueSent();
                }
            }

            // Each count is sent on its own, so one can succeed while the other fails.
            if (DualExtFeedbackInputs.Different && DualExtFeedbackInputs.UserValueValid)
            {
                if (Device.SetUserCardNumberExternalFeedbackInputs(2, DualExtFeedbackInputs.UserValueConverted) == 0)
                {
                    DualExtFeedbackInputs.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Call back function for when the values are to be read from the device
        /// </summary>
        public virtual void Read()
        {
            var singleNumExtFeedbackInputs = new uint();
            // On a failed read the previous device value is kept and the display is not refreshed.
            if (Device.GetUserCardNumberExternalFeedbackInputs(1, out singleNumExtFeedbackInputs) == 0)
            {
                SingleExtFeedbackInputs.DeviceValueConverted = singleNumExtFeedbackInputs;
            }

            var dualNumExtFeedbackInputs = new uint();
            if (Device.GetUserCardNumberExternalFeedbackInputs(2, out dualNumExtFeedbackInputs) == 0)
            {
                DualExtFeedbackInputs.DeviceValueConverted = dualNumExtFeedbackInputs;
            }
        }

        /// <summary>
        /// Returns true if the user value is different from the device value
        /// </summary>
        public virtual bool UserValuesDifferent => SingleExtFeedbackInputs.Different || DualExtFeedbackInputs.Different;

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
        /// Event handler for when the user changes the Single Regulation Inputs
        /// </summary>
        protected virtual void SingleRegulationInputsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SingleExtFeedbackInputs.UserValue = SingleRegulationInputsNumUpDown.Value;
        }

        /// <summary>
        /// Event handler for when the user changes the Dual Regulation Inputs
        /// </summary>
        protected virtual void DualRegulationInputsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            DualExtFeedbackInputs.UserValue = DualRegulationInputsNumUpDown.Value;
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
