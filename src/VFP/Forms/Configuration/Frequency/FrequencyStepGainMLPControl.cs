/*
 * Shows and edits step-up gain, step-down gain and gain delay for one numbered state of a device
 * reached through IFrequencyStepGainMLP. Each value has its own cached field, which Read fills
 * from the device before setting its spin box. Send writes each box that differs from its field in
 * a separate call. A box stays bold while it differs from its cache, and ValuesUpdated is raised
 * after each Read and each value change.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using VFP;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyStepGainMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Public Properties
        /// <summary>
        /// Passed to each device getter and setter and shown in the title, so 4 gives "Step Gain
        /// State 4"; before it is set, state 0 is used.
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                StepGainGroupBox.Text = string.Format("Step Gain State {0}", value);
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
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the setup reading completes or whenever a user changes the value.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // Skips a delegate that is already subscribed, so one handler is never called twice
            // per event.
            add { if (null == valuesUpdated || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }
        #endregion

        #region Constructors
        public FrequencyStepGainMLPControl()
        {
            InitializeComponent();
        }

        public FrequencyStepGainMLPControl(IFrequencyStepGainMLP _device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion

        #region IConfigurationPageControl Members
        public virtual void Send()
        {
            // Each of the three values is sent on its own, so a failure on one does not undo the
            // others. A nonzero return keeps that box bold and its cache unchanged, so
            // ValuesAreDifferent stays true for it.
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
            {
                // Each box's Maximum is 65535, the largest ushort, so the cast keeps the value.
                if (0 == device.SetStepUpGain(state, (ushort)StepUpGainNumUpDown.Value))
                {
                    currentStepUpGain = (ushort)StepUpGainNumUpDown.Value;
                    // No ValueChanged fires when only the cache changes, so the bold is cleared
                    // here.
                    StepUpGainNumUpDown.Font = new System.Drawing.Font(StepUpGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentStepDownGain != StepDownGainNumUpDown.Value)
            {
                if (0 == device.SetStepDownGain(state, (ushort)StepDownGainNumUpDown.Value))
                {
                    currentStepDownGain = (ushort)StepDownGainNumUpDown.Value;
                    StepDownGainNumUpDown.Font = new System.Drawing.Font(StepDownGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentGainDelay != GainDelayNumUpDown.Value)
            {
                if (0 == device.SetTuningGainDelay(state, (ushort)GainDelayNumUpDown.Value))
                {
                    currentGainDelay = (ushort)GainDelayNumUpDown.Value;
                    GainDelayNumUpDown.Font = new System.Drawing.Font(GainDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // Each getter fills its cache before the box is assigned, so the ValueChanged handler
            // sees equal values and leaves the font regular. A failed getter leaves that box as it
            // was while the others still load.
            if (0 == device.GetStepUpGain(state, ref currentStepUpGain))
                StepUpGainNumUpDown.Value = currentStepUpGain;

            if (0 == device.GetStepDownGain(state, ref currentStepDownGain))
                StepDownGainNumUpDown.Value = currentStepDownGain;

            if (0 == device.GetTuningGainDelay(state, ref currentGainDelay))
                GainDelayNumUpDown.Value = currentGainDelay;
            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
                return true;

            if (currentStepDownGain != StepDownGainNumUpDown.Value)
                return true;

            if (currentGainDelay != GainDelayNumUpDown.Value)
                return true;

            return false;
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Raises ValuesUpdated with empty args when at least one handler is subscribed; Read and
        /// each ValueChanged handler call it.
        /// </summary>
        protected void OnValuesUpdated()
        {
            if (null != valuesUpdated)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void StepUpGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
                StepUpGainNumUpDown.Font = new System.Drawing.Font(StepUpGainNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                StepUpGainNumUpDown.Font = new System.Drawing.Font(StepUpGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }

        protected virtual void StepDownGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepDownGain != StepDownGainNumUpDown.Value)
                StepDownGainNumUpDown.Font = new System.Drawing.Font(StepDownGainNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                StepDownGainNumUpDown.Font = new System.Drawing.Font(StepDownGainNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }

        /// <summary>
        /// Setting the box back to its cached value restores the regular font: with a cached 100,
        /// changing to 120 turns bold and returning to 100 turns regular.
        /// </summary>
        protected virtual void GainDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentGainDelay != GainDelayNumUpDown.Value)
                GainDelayNumUpDown.Font = new System.Drawing.Font(GainDelayNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                GainDelayNumUpDown.Font = new System.Drawing.Font(GainDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            OnValuesUpdated();
        }
        #endregion

        #region Private Members
        private IFrequencyStepGainMLP device;
        int state;
        protected EventHandler valuesUpdated;
        protected UInt16 currentStepUpGain;
        protected UInt16 currentStepDownGain;
        protected UInt16 currentGainDelay;
        #endregion
    }
}
