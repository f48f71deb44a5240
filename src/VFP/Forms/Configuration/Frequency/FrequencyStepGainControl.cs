/*
 * Edits three 16-bit device values: step-up gain, step-down gain and gain delay. Each value sits
 * in a numeric box next to a cached copy of the last value read from the device or accepted by it.
 * Read pulls all three into the caches and the boxes, and Send writes back only the boxes that
 * differ from their cache. ValuesAreDifferent reports whether any box still differs. Each box's
 * ValueChanged handler makes its font bold while it differs from the cache and regular when it
 * matches, then raises ValuesUpdated, which Read also raises once at its end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyStepGainControl : UserControl, IConfigurationPageControl
    {
        private IFrequencyStepGain device;
        protected EventHandler valuesUpdated;
        /// <summary>
        /// Set to true only for the span of Read's assignments to the boxes.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// These hold the last values read from the device or successfully sent to it, and every
        /// comparison with the boxes, including the bold marking, uses them as the baseline.
        /// </summary>
        protected ushort currentStepUpGain;
        protected ushort currentStepDownGain;
        protected ushort currentGainDelay;

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is skipped, so subscribing the same
                // handler twice still gives one call per raise; Contains matches delegates by
                // target and method.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get { return false; } // this is a full access control
        }


        /// <summary>
        /// The device stays null here, so Send and Read need an instance built with the constructor
        /// that takes a device.
        /// </summary>
        public FrequencyStepGainControl()
        {
            InitializeComponent();
        }

        public FrequencyStepGainControl(IFrequencyStepGain _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Send()
        {
            // Each value is written only when its box differs from its cache. A return of 0 counts
            // as success: the cache moves to the new value and the bold font is cleared. Any other
            // return keeps both, so the box stays bold and ValuesAreDifferent stays true. The
            // ushort cast fits because the designer caps each box at 65535.
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
            {
                if (device.SetStepUpGain((ushort)StepUpGainNumUpDown.Value) == 0)
                {
                    currentStepUpGain = (ushort)StepUpGainNumUpDown.Value;
                    StepUpGainNumUpDown.Font = new Font(StepUpGainNumUpDown.Font, FontStyle.Regular);
                }
            }
            if (currentStepDownGain != StepDownGainNumUpDown.Value)
            {
                if (device.SetStepDownGain((ushort)StepDownGainNumUpDown.Value) == 0)
                {
                    currentStepDownGain = (ushort)StepDownGainNumUpDown.Value;
                    StepDownGainNumUpDown.Font = new Font(StepDownGainNumUpDown.Font, FontStyle.Regular);
                }
            }
            if (currentGainDelay != GainDelayNumUpDown.Value)
            {
                if (device.SetTuningGainDelay((ushort)GainDelayNumUpDown.Value) == 0)
                {
                    currentGainDelay = (ushort)GainDelayNumUpDown.Value;
                    GainDelayNumUpDown.Font = new Font(GainDelayNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // The cache is filled by ref before the box is assigned, so the ValueChanged fired by
            // that assignment finds box and cache equal and sets the font back to regular. If the
            // call fails, the box keeps its value.
            if (device.GetStepUpGain(ref currentStepUpGain) == 0)
                StepUpGainNumUpDown.Value = currentStepUpGain;
            if (device.GetStepDownGain(ref currentStepDownGain) == 0)
                StepDownGainNumUpDown.Value = currentStepDownGain;
            if (device.GetTuningGainDelay(ref currentGainDelay) == 0)
                GainDelayNumUpDown.Value = currentGainDelay;
            ReadFlag = false;
            // This raise comes once after all three reads, on top of any raises from the
            // ValueChanged handlers.
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            // The ushort caches are compared with the decimal box values, and the first mismatch
            // ends the check.
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
                return true;
            if (currentStepDownGain != StepDownGainNumUpDown.Value)
                return true;
            if (currentGainDelay != GainDelayNumUpDown.Value)
                return true;
            return false;
        }

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void StepUpGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // For example, with a cache of 10, changing the box to 12 turns it bold, and changing
            // it back to 10 makes it regular again.
            if (currentStepUpGain != StepUpGainNumUpDown.Value)
                StepUpGainNumUpDown.Font = new Font(StepUpGainNumUpDown.Font, FontStyle.Bold);
            else
                StepUpGainNumUpDown.Font = new Font(StepUpGainNumUpDown.Font, FontStyle.Regular);
            OnValuesUpdated();
        }

        protected virtual void StepDownGainNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepDownGain != StepDownGainNumUpDown.Value)
                StepDownGainNumUpDown.Font = new Font(StepDownGainNumUpDown.Font, FontStyle.Bold);
            else
                StepDownGainNumUpDown.Font = new Font(StepDownGainNumUpDown.Font, FontStyle.Regular);
            OnValuesUpdated();
        }

        protected virtual void GainDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentGainDelay != GainDelayNumUpDown.Value)
                GainDelayNumUpDown.Font = new Font(GainDelayNumUpDown.Font, FontStyle.Bold);
            else
                GainDelayNumUpDown.Font = new Font(GainDelayNumUpDown.Font, FontStyle.Regular);
            OnValuesUpdated();
        }
    }
}
