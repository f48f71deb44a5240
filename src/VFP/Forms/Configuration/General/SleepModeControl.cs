using System;
using System.Linq;
using System.Windows.Forms;


namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// A control to allow configuration of the sleep mode
    /// </summary>
    public partial class SleepModeControl : UserControl, IConfigurationPageControl
    {
        #region Instance fields

        /// <summary>
        /// Reference to a <see cref="ISleepMode"/> device
        /// </summary>
        ISleepMode device;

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
                // The add accessor skips a handler that is already subscribed, so attaching the
                // same page twice still raises it only once per update.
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

        protected bool currentEnabled;
        #endregion

        #region Constructors

        /// <summary>
        /// Basic Constructor.
        /// </summary>
        public SleepModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor which takes in a reference to an <see cref="ISleepMode"/> device
        /// </summary>
        /// <param name="_device"></param>
        public SleepModeControl(ISleepMode _device)
        {
            InitializeComponent();

            device = _device;

            // Selecting index 0 here fires SelectedIndexChanged before any Read, comparing against
            // currentEnabled, which is still false.
            SleepModeComboBox.SelectedIndex = 0;
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Reads the sleep mode enable state.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            // A return of zero is taken as success; on any other result the combo box and
            // currentEnabled keep their previous values.
            if (device.GetSleepModeEnabled(out currentEnabled) == 0)
                SleepModeComboBox.SelectedIndex = (currentEnabled) ? 1 : 0;

            // ReadFlag is cleared before the event is raised, so handlers see the read as
            // finished.
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Send the control settings to the RF Generator.
        /// Only sends values which have possibly changed since the last read or send.
        /// </summary>
        public virtual void Send()
        {
            // Index 1 is "Enabled" and index 0 is "Disabled", matching the designer item order.
            bool enabled = SleepModeComboBox.SelectedIndex == 1;

            // A negative index means nothing is selected, and then nothing is sent.
            if (SleepModeComboBox.SelectedIndex >= 0 && currentEnabled != enabled)
                if(device.SetSleepModeEnabled(enabled) == 0)
                {
                    // currentEnabled is only updated when the device accepts the value, so a
                    // failed send leaves the field bold and still reported as different.
                    currentEnabled = enabled;
                    SleepModeComboBox.Font = new System.Drawing.Font(SleepModeComboBox.Font, System.Drawing.FontStyle.Regular);
                }
        }

        /// <summary>
        /// Compares the control settings to those which were last sent or read and report any difference.
        /// Used after calling <see cref="Read"/> or <see cref="Send"/>.
        /// </summary>
        /// <returns></returns>
        public bool ValuesAreDifferent()
        {
            bool enabled = SleepModeComboBox.SelectedIndex == 1;

            if (SleepModeComboBox.SelectedIndex >= 0 && currentEnabled != enabled)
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
        /// Bold marks a selection that differs from the last value read or sent; every change is
        /// reported to the page.
        /// </summary>
        protected virtual void SleepModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = SleepModeComboBox.SelectedIndex == 1;
            bool isDifferent = SleepModeComboBox.SelectedIndex >= 0 && currentEnabled != enabled;

            // Upon value change
            SleepModeComboBox.Font = new System.Drawing.Font(SleepModeComboBox.Font, (isDifferent ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));

            OnValuesUpdated();
        }

        #endregion

    }
}
