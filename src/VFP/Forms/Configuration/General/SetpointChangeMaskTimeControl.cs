using System;
using System.Linq;
using System.Windows.Forms;


namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// A control to allow configuration of the setpoint change mask time
    /// </summary>
    public partial class SetpointChangeMaskTimeControl : UserControl, IConfigurationPageControl
    {
        #region Instance fields

        /// <summary>
        /// Reference to a <see cref="ISetpointChangeMaskTime"/> device
        /// </summary>
        ISetpointChangeMaskTime device;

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

        protected ushort currentMaskTime;
        #endregion

        #region Constructors

        /// <summary>
        /// Basic Constructor.
        /// </summary>
        public SetpointChangeMaskTimeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor which takes in a reference to an <see cref="ISetpointChangeMaskTime"/> device
        /// </summary>
        /// <param name="_device"></param>
        public SetpointChangeMaskTimeControl(ISetpointChangeMaskTime _device)
        {
            InitializeComponent();

            device = _device;
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Reads the setpoint change mask time.
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            // Only a zero return updates the up-down box; otherwise both the box and
            // currentMaskTime stay as they were.
            if (device.GetSetpointChangeMaskTime(ref currentMaskTime) == 0)
                SetpointChangeMaskTimeNumUpDown.Value = (decimal) currentMaskTime;

            ReadFlag = false;
            // Raising the event after ReadFlag is cleared lets the page refresh its view of
            // pending changes.
            OnValuesUpdated();
        }

        /// <summary>
        /// Send the control settings to the RF Generator.
        /// Only sends values which have possibly changed since the last read or send.
        /// </summary>
        public virtual void Send()
        {
            // The up-down box has no decimal places and a maximum of 65535, so the ushort cast
            // keeps the whole value.
            if (SetpointChangeMaskTimeNumUpDown.Value != currentMaskTime)
                if (device.SetSetpointChangeMaskTime((ushort) SetpointChangeMaskTimeNumUpDown.Value) == 0)
                {
                    // currentMaskTime only follows the box after the device accepts the value, so
                    // a failed send stays bold.
                    currentMaskTime = (ushort) SetpointChangeMaskTimeNumUpDown.Value;
                    SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
        }

        /// <summary>
        /// Compares the control settings to those which were last sent or read and report any difference.
        /// Used after calling <see cref="Read"/> or <see cref="Send"/>.
        /// </summary>
        /// <returns></returns>
        public bool ValuesAreDifferent()
        {
            if (currentMaskTime != SetpointChangeMaskTimeNumUpDown.Value)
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
        /// Bold marks a value that differs from the last one read or sent, giving the same rule
        /// ValuesAreDifferent uses.
        /// </summary>
        private void SetpointChangeMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Upon value change
            if (currentMaskTime != SetpointChangeMaskTimeNumUpDown.Value)
                SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                SetpointChangeMaskTimeNumUpDown.Font = new System.Drawing.Font(SetpointChangeMaskTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        #endregion

    }
}
