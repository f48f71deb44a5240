/*
 * Shows and edits a skip-frequency range, a minimum and a maximum in kHz, for one numbered state
 * of a device reached through IFrequencySkipMLP. Read fills the cached currentMinimum and
 * currentMaximum from the device and then the spin boxes. Send writes the boxes back when either
 * differs from that cache. The ValueChanged handlers bold a box whose value differs from the
 * cache, and ValuesUpdated is raised after each Read and each value change.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using VFP;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencySkipMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Public Properties
        /// <summary>
        /// Passed to every device call and shown in the title, so 2 gives "Skip Frequency State 2";
        /// until it is set, calls use state 0.
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                SkipFrequencyGroupBox.Text = string.Format("Skip Frequency State {0}", value);
            }
        }

        /// <summary>
        /// True only while Read assigns the spin boxes, so the ValueChanged handlers run with it
        /// set.
        /// </summary>
        public bool ReadFlag
        {
            get;
            protected set;
        }

        public bool ReadOnly
        {
            get { return false; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the setup reading completes or whenever a user changes the value.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // A delegate already in the invocation list is not added again, so subscribing it
            // twice still fires it once per event.
            add { if (null == valuesUpdated || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }
        #endregion

        #region Constructors
        public FrequencySkipMLPControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Send and Read call through device, so they need this constructor; the parameterless one
        /// leaves device null.
        /// </summary>
        public FrequencySkipMLPControl(IFrequencySkipMLP _device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion

        #region Public Members
        public virtual void Send()
        {
            // Both bounds go out in one call whenever either differs, so editing only the maximum
            // also resends the minimum.
            if (currentMinimum != MinimumNumUpDown.Value || currentMaximum != MaximumNumUpDown.Value)
            {
                // A zero return counts as success; on any other result the cache and the bold
                // fonts are kept, so ValuesAreDifferent still reports the edit.
                if (0 == device.SetSweepSkipFrequencyRange(state, (uint)MinimumNumUpDown.Value, (uint)MaximumNumUpDown.Value))
                {
                    currentMinimum = (uint)MinimumNumUpDown.Value;
                    MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    currentMaximum = (uint)MaximumNumUpDown.Value;
                    MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // The cache is filled before the boxes, so the ValueChanged handlers triggered by the
            // assignments compare equal and reset the font to regular. If the call fails, the
            // boxes keep their values but ValuesUpdated is still raised.
            if (0 == device.GetSweepSkipFrequencyRange(state, ref currentMinimum, ref currentMaximum))
            {
                MinimumNumUpDown.Value = currentMinimum;
                MaximumNumUpDown.Value = currentMaximum;
            }
            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentMinimum != MinimumNumUpDown.Value)
                return true;

            if (currentMaximum != MaximumNumUpDown.Value)
                return true;

            return false;
        }
        #endregion

        #region Event Handlers
        protected virtual void OnValuesUpdated()
        {
            if (null != valuesUpdated)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMinimum != MinimumNumUpDown.Value)
                MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMaximum != MaximumNumUpDown.Value)
                MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }
        #endregion

        #region Protected Members
        protected IFrequencySkipMLP device;
        int state;
        protected EventHandler valuesUpdated;
        protected UInt32 currentMinimum;
        protected UInt32 currentMaximum;
        #endregion
    }
}
