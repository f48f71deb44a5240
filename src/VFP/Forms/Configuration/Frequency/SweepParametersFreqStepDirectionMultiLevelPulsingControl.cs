/*
 * Shows and edits the frequency step direction for one pulse state of an
 * ISweepParametersFreqStepDirectionMultiLevelPulsing device. State picks the state, with a
 * negative value meaning CW, and relabels the list. Read fetches that state's direction into
 * currentFreqStepDirection and selects it, and the handler bolds a selection that differs from it.
 * Send writes a differing selection for that state, updating the cache and unbolding only on a
 * zero return.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class SweepParametersFreqStepDirectionMultiLevelPulsingControl : UserControl, IConfigurationPageControl , VFP.Forms.Common.IPulseStateDependentControl
    {
        private bool readFlag;
        public bool ReadFlag
        {
            get
            {
                return readFlag;
            }
            protected set
            {
                readFlag = value;
            }
        }

        private ISweepParametersFreqStepDirectionMultiLevelPulsing device = null;
        private EventHandler valuesUpdated;

        /// <summary>
        /// -1 means CW; set State before Read or Send, since both pass it to the device.
        /// </summary>
        private int state = -1;
        public virtual int State
        {
            get
            {
                return state;
            }
            set
            {
                // Only the label changes here; the cache and selection keep the previous state's
                // value until Read runs. Example: State = 2 shows "Frequency Step Direction State
                // 2".
                state = value;
                if(state<0)
                    FrequencyStepDirectionLabel.Text = "Frequency Step Direction CW";
                else
                    FrequencyStepDirectionLabel.Text = string.Format("Frequency Step Direction State {0}", state);
            }
        }

        protected ushort currentAutoFreqMode = 0;
        protected ushort currentGammaAvgMaskMode = 0;
        protected ushort currentFreqStepDirection = 0;

        public event EventHandler ValuesUpdated
        {
            // Subscribing the same handler twice is ignored.
            add { if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) valuesUpdated += value; }
            remove { valuesUpdated -= value; }
        }
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }


        public SweepParametersFreqStepDirectionMultiLevelPulsingControl()
        {
            InitializeComponent();
        }
        public SweepParametersFreqStepDirectionMultiLevelPulsingControl(ISweepParametersFreqStepDirectionMultiLevelPulsing _device)
        {
            InitializeComponent();
            
            device = _device;
            // Moves the list from -1 to 0 (Step Up), which matches the cache's 0, so the handler
            // shows regular text.
            this.FrequencyStepDirectionComboBox.SelectedIndex = 0;
        }

        public virtual void Send()
        {

            // The device is called only for a valid, changed selection; a non-zero return keeps
            // the cache and bold text.
            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex && FrequencyStepDirectionComboBox.SelectedIndex >= 0 && (device.SetFrequencyStepDirection(state, (ushort)FrequencyStepDirectionComboBox.SelectedIndex)) == 0)
            {
                currentFreqStepDirection = (ushort)FrequencyStepDirectionComboBox.SelectedIndex;
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
        }

        public virtual void Read()
        {
            readFlag = true;
            // On success the selection follows the cached value; the resulting change event finds
            // them equal and shows regular text.
            if (device.GetFrequencyStepDirection(State, ref this.currentFreqStepDirection) == 0)
            {
                FrequencyStepDirectionComboBox.SelectedIndex = (int)currentFreqStepDirection;
            }
            readFlag = false;

            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex && FrequencyStepDirectionComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            return false;
        }

        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void FrequencyStepDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (currentFreqStepDirection != FrequencyStepDirectionComboBox.SelectedIndex)
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Bold); //bold
            }
            else
            {
                FrequencyStepDirectionComboBox.Font = new Font(FrequencyStepDirectionComboBox.Font, System.Drawing.FontStyle.Regular); //normal
            }
            OnValuesUpdated();
        }
    }
}
