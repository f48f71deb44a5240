/*
 * Adds a fixed-frequency memory mode choice to the multi-level pulsing frequency panel.
 * currentMemoryMode caches the device's last known mode. The combo box is compared against it to
 * bold pending edits, to report differences and to decide whether Send writes. Read and Send
 * handle the memory mode first and then call the base versions.
 */
using VFP.Forms.BaseControls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicAndMemoryModeMultiLevelPulsingControl : FrequencyBasicMultiLevelPulsingControl
    {
        private IFrequencyBasicAndMemoryModeMultiLevelPulsing device;

        /// <summary>
        /// Mode last read from or accepted by the device. It starts at 0, which matches the index
        /// the device constructor selects.
        /// </summary>
        protected UInt16 currentMemoryMode;

        public FrequencyBasicAndMemoryModeMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        public FrequencyBasicAndMemoryModeMultiLevelPulsingControl(IFrequencyBasicAndMemoryModeMultiLevelPulsing _device)
            :base(_device)
        {
            InitializeComponent();
            this.device = _device;
            FixedFrequencyMemoryModeComboBox.SelectedIndex = 0;
        }

        public override int State
        {
            set
            {
                base.State = value;
                if (state < 0)
                    FrequencyGroupBox.Text = "Frequency";
                else
                    FrequencyGroupBox.Text = String.Format("State {0} Frequency", state);

                // The memory mode choice is visible only for a negative state or for state 1. For
                // example, state 2 hides it and titles the box "State 2 Frequency".
                if (state < 0 || state == 1)
                {
                    this.FixedFrequencyMemoryModeLabel.Show();
                    this.FixedFrequencyMemoryModeComboBox.Show();
                }
                else
                {
                    this.FixedFrequencyMemoryModeLabel.Hide();
                    this.FixedFrequencyMemoryModeComboBox.Hide();
                }
            }
        }

        public override void Read()
        {
            ReadFlag = true;

            // A mode is applied only when the device call returns 0 and the mode indexes an
            // existing item, so with the two items a value of 2 or more leaves the selection
            // unchanged.
            if (device.GetFixedFrequencyMemoryMode(ref currentMemoryMode) == 0 &&
                currentMemoryMode < FixedFrequencyMemoryModeComboBox.Items.Count)
                FixedFrequencyMemoryModeComboBox.SelectedIndex = currentMemoryMode;

            ReadFlag = false;
            base.Read();
        }

        public override void Send()
        {
            // Writes only when the selection differs from the cache, is not -1 and the device
            // returns 0. On failure the cache and the bold font stay, so the edit remains pending.
            if ((currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex)
                && (FixedFrequencyMemoryModeComboBox.SelectedIndex >= 0)
                && (device.SetFixedFrequencyMemoryMode((UInt16)FixedFrequencyMemoryModeComboBox.SelectedIndex) == 0))
            {
                currentMemoryMode = (UInt16)FixedFrequencyMemoryModeComboBox.SelectedIndex;
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Regular);
            }

            base.Send();
        }

        public override bool ValuesAreDifferent()
        {
            if ((currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex)
                && (FixedFrequencyMemoryModeComboBox.SelectedIndex >= 0))
                return true;
            else
                return base.ValuesAreDifferent();
        }

        protected virtual void FixedFrequencyMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks a selection that differs from the device's last known mode; a matching
            // selection returns to the regular font.
            if (currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex)
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Bold);
            else
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Regular);

            OnValuesUpdated();
        }
    }
}
