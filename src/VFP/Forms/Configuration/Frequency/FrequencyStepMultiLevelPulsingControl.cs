/*
 * Extends FrequencyStepControl so the tuning step time is read and written per pulse state through
 * a multi-level pulsing device, while step minimum and maximum are sent and read as uint values
 * with no state. State chooses which pulse state the step time belongs to and relabels the field.
 * Send and Read pass that state to the step-time calls and follow the same pattern as the other
 * fields: compare with the cache, then clear the bold font on success.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyStepMultiLevelPulsingControl : FrequencyStepControl, IPulseStateDependentControl
    {
        /// <summary>
        /// Holds the typed reference needed for the state-taking calls; the same object is also
        /// passed to the base constructor.
        /// </summary>
        private IFrequencyStepMultiLevelPulsing device;

        /// <summary>
        /// The default is -1, and any negative value is labelled as CW. For example, State = 2
        /// gives the label "Tuning Step Time State 2 (μs)". The setter only changes the label, so
        /// Read must be called again to load that state's step time.
        /// </summary>
        protected int state = -1;
        public virtual int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                if (state < 0)
                {
                    TuningStepTimeLabel.Text = "Tuning Step Time CW (μs)";
                }
                else
                {
                    TuningStepTimeLabel.Text = String.Format("Tuning Step Time State {0} (μs)", state);
                }
            }
        }

        public FrequencyStepMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        public FrequencyStepMultiLevelPulsingControl(IFrequencyStepMultiLevelPulsing _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// A field is sent only when it differs from its cache, and only a 0 return updates the
        /// cache and clears the bold font. The step time is written to the slot chosen by state.
        /// </summary>
        public override void Send()
        {
            if (currentStepMinimum != MinimumNumUpDown.Value)
            {
                if (device.SetFrequencyStepMinimum((uint)MinimumNumUpDown.Value) == 0)
                {
                    currentStepMinimum = (uint)MinimumNumUpDown.Value;
                    MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if (currentStepMaximum != MaximumNumUpDown.Value)
            {
                if (device.SetFrequencyStepMaximum((uint)MaximumNumUpDown.Value) == 0)
                {
                    currentStepMaximum = (uint)MaximumNumUpDown.Value;
                    MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value)
            {
                if (device.SetTuningStepTime(state, (ushort)TuningStepTimeNumUpDown.Value) == 0)
                {
                    currentTuningStepTime = (ushort)TuningStepTimeNumUpDown.Value;
                    TuningStepTimeNumUpDown.Font = new System.Drawing.Font(TuningStepTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public override void Read()
        {
            ReadFlag = true;
            if (device.GetFrequencyStepMinimum(ref currentStepMinimum) == 0)
                MinimumNumUpDown.Value = currentStepMinimum;
            if (device.GetFrequencyStepMaximum(ref currentStepMaximum) == 0)
                MaximumNumUpDown.Value = currentStepMaximum;
            // The step time is read for the current state, so setting State before Read decides
            // which slot fills the box.
            if (device.GetTuningStepTime(state, ref currentTuningStepTime) == 0)
                TuningStepTimeNumUpDown.Value = currentTuningStepTime;
            ReadFlag = false;
            OnValuesUpdated();
        }
    }
}
