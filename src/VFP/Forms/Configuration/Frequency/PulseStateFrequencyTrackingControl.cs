/*
 * Edits one on/off setting on the device given to the constructor, using the combo index (0 for
 * Disabled, 1 for Enabled) as the value sent and read. Read stores the device value in
 * currentTracking and selects that index; Send writes only when a selection exists and differs
 * from that cache, updating it when the setter returns 0. Selection changes make the combo bold
 * while it differs from the cache and raise ValuesUpdated.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using System.Linq;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class PulseStateFrequencyTrackingControl : UserControl, IConfigurationPageControl
    {
        private IPulseStateFrequencyTracking device = null;
        protected EventHandler valuesUpdated;

        public event EventHandler ValuesUpdated
        {
            // Skips a handler already present, so each subscriber is called once per raise.
            add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }

        /// <summary>
        /// Last value read from, or accepted by, the device; compared against SelectedIndex.
        /// </summary>
        protected ushort currentTracking;

        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly { get { return false; } }

        #region initialization
        public PulseStateFrequencyTrackingControl()
        {
            InitializeComponent();
        }

        public PulseStateFrequencyTrackingControl(IPulseStateFrequencyTracking _device)
        {
            InitializeComponent();
            // The device constructor starts at Disabled; the parameterless one leaves no
            // selection.
            this.TrackingComboBox.SelectedIndex = 0;

            this.device = _device;
        }
        #endregion

        #region Device Read/Write
        public virtual void Send()
        {
            // A SelectedIndex of -1 (nothing selected) is never sent.
            if (currentTracking != this.TrackingComboBox.SelectedIndex && this.TrackingComboBox.SelectedIndex >= 0)
            {
                if (device.SetPulseStateFrequencyTracking((ushort)this.TrackingComboBox.SelectedIndex) == 0)
                {
                    currentTracking = (byte)this.TrackingComboBox.SelectedIndex;
                    this.TrackingComboBox.Font = new System.Drawing.Font(this.TrackingComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // On success the assignment below fires SelectedIndexChanged, which finds index and
            // cache equal and sets a regular font.
            if (device.GetPulseStateFrequencyTracking(ref currentTracking) == 0)
            {
                this.TrackingComboBox.SelectedIndex = currentTracking;
            }

            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            // No selection is not treated as a change.
            if (this.currentTracking != this.TrackingComboBox.SelectedIndex && this.TrackingComboBox.SelectedIndex >= 0)
                return true;

            return false;
        }
        #endregion

        #region ControlEventHandlers
        /// <summary>
        /// Also runs for selections made by Read and the constructor, so it raises ValuesUpdated
        /// then too.
        /// </summary>
        protected virtual void TrackingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentTracking != this.TrackingComboBox.SelectedIndex)
                this.TrackingComboBox.Font = new System.Drawing.Font(this.TrackingComboBox.Font, System.Drawing.FontStyle.Bold);
            else
                this.TrackingComboBox.Font = new System.Drawing.Font(this.TrackingComboBox.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }
        #endregion

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }
    }
}
