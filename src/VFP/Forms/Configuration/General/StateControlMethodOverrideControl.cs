using System;
using System.Linq;
using System.Windows.Forms;


namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// A control to allow configuration of the state control method override threshold
    /// </summary>
    public partial class StateControlMethodOverrideControl : UserControl, IConfigurationPageControl
    {
        #region Instance fields

        /// <summary>
        /// Reference to a <see cref="IStateControlMethodOverride"/> device
        /// </summary>
        IStateControlMethodOverride device;

        #endregion

        #region Events

        /// <summary>
        /// Event handler for when the values are updated.
        /// </summary>
        protected EventHandler valuesUpdated;

        /// <summary>
        /// Event for when the values are updated.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }

            remove
            {
                valuesUpdated -= value;
            }
        }
        #endregion

        #region Instance properties

        /// <summary>
        /// Contains the flag for being in the process of reading the controls values.
        /// </summary>
        public bool ReadFlag { get; set; }

        public virtual bool ReadOnly { get { return false; } }
        #endregion

        #region Instance variables

        protected ushort currentThreshold;
        #endregion

        #region Constructors

        /// <summary>
        /// Basic Constructor.
        /// </summary>
        public StateControlMethodOverrideControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor which takes in a reference to an <see cref="IStateControlMethodOverride"/> device
        /// </summary>
        /// <param name="_device"></param>
        public StateControlMethodOverrideControl(IStateControlMethodOverride _device)
        {
            InitializeComponent();

            device = _device;

            // Setting the index fires ValueModeComboBox_SelectedIndexChanged, which calls Read, so
            // the device is queried during construction.
            ValueModeComboBox.SelectedIndex = 0;
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Reads the override threshold in the currently selected value mode.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;

            // Get the output override threshold in the currently selected mode
            if (device.GetStateControlMethodOverrideThreshold((ushort) ValueModeComboBox.SelectedIndex, ref currentThreshold) == 0)
                OverrideThresholdNumUpDown.Value = (decimal) currentThreshold / 10;

            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Send the control settings to the RF Generator.
        /// Only sends values which have possibly changed since the last read or send.
        /// </summary>
        public virtual void Send()
        {
            // Convert the decimal value to be sent to a ushort to be sent to the RF Gen
            ushort threshold = (ushort) (OverrideThresholdNumUpDown.Value * 10);

            // Both sides are in tenths, so the comparison is exact at one decimal place.
            if (threshold != currentThreshold)
                if (device.SetStateControlMethodOverrideThreshold((ushort) ValueModeComboBox.SelectedIndex, threshold) == 0)
                {
                    currentThreshold = threshold;
                    OverrideThresholdNumUpDown.Font = new System.Drawing.Font(OverrideThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
        }

        /// <summary>
        /// Compares the control settings to those which were last sent or read and report any difference.
        /// Used after calling <see cref="Read"/> or <see cref="Send"/>.
        /// </summary>
        /// <returns></returns>
        public bool ValuesAreDifferent()
        {
            // Compares in tenths, the same scale used by Send.
            if (currentThreshold != OverrideThresholdNumUpDown.Value * 10)
                return true;

            return false;
        }

        #endregion

        #region Protected instance methods

        /// <summary>
        /// Raises the event for when the values are updated.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Although named for the mask time, this handler is wired to
        /// OverrideThresholdNumUpDown.ValueChanged in the designer.
        /// </summary>
        protected virtual void SetpointChangeMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Upon value change
            if (currentThreshold != OverrideThresholdNumUpDown.Value * 10)
                OverrideThresholdNumUpDown.Font = new System.Drawing.Font(OverrideThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                OverrideThresholdNumUpDown.Font = new System.Drawing.Font(OverrideThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// Changing the unit rereads the threshold in the new mode instead of converting the
        /// displayed number, so the box and currentThreshold stay on the same scale.
        /// </summary>
        protected virtual void ValueModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Read();
        }

        #endregion

    }
}
