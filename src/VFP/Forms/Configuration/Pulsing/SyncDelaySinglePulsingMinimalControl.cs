/*
 * Shows a device's sync input delay in a single up-down control and writes edits back to the
 * device. The field currentSyncInputDelay holds the last value read from or accepted by the
 * device. Each comparison with the up-down's value, for the bold font, ValuesAreDifferent and
 * Send, is made against that field. Read and every edit raise ValuesUpdated.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// UserControl for controlling when the pulse occurs from the sync input in the case that
    /// the device supports it.  It presents single pulse mode for that functionality
    /// </summary>
    public partial class SyncDelaySinglePulsingMinimalControl : UserControl, IConfigurationPageControl
    {
        #region Properties
        /// <summary>
        /// Set by a successful read through the ref argument or after a successful set; otherwise
        /// it keeps its previous value, starting at 0.
        /// </summary>
        protected uint currentSyncInputDelay;
        #endregion
        #region Public methods
        public SyncDelaySinglePulsingMinimalControl()
        {
            InitializeComponent();
        }
        public SyncDelaySinglePulsingMinimalControl(ISyncDelaySinglePulsingMinimal _device)
        {
            InitializeComponent();
            device = _device;
        }
        public virtual void Read()
        {
            // ReadFlag is true only while Read writes the control, so ValuesUpdated subscribers
            // can tell device-driven changes from user edits.
            ReadFlag = true;
            if (device.GetPulseSyncInputDelay(ref currentSyncInputDelay) == 0)
            {
                // This raises ValueChanged, and because the value now equals
                // currentSyncInputDelay, the font is set back to regular.
                SyncInputDelayNumUpDown.Value = currentSyncInputDelay;
            }
            ReadFlag = false;

            OnValuesUpdated();
        }
        public virtual void Send()
        {
            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                // Casting the decimal to uint drops any fractional part, so 12.9 is sent as 12.
                if (device.SetPulseSyncInputDelay((uint)SyncInputDelayNumUpDown.Value) == 0)
                {
                    currentSyncInputDelay = (uint)SyncInputDelayNumUpDown.Value;
                    SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
                }
            }
        }
        public virtual bool ValuesAreDifferent()
        {
            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                return true;
            }

            return false;
        }
        public bool ReadFlag { get; protected set; }
        public virtual bool ReadOnly { get { return false; } }
        #endregion
        #region Events
        /// <summary>
        /// A handler already in the invocation list is not added again, so subscribing the same
        /// handler twice still yields one call per raise.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }
        private EventHandler valuesUpdated;
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Event Handlers
        protected virtual void SyncInputDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
            {
                SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        #endregion
        #region Properties
        private ISyncDelaySinglePulsingMinimal device;
        #endregion
    }
}
