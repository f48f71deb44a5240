/*
 * Shows a device's frequency mode and fixed frequency and keeps them in step with the device. The
 * mode is held as a pending edit, compared with currentFrequencyMode and written only by Send. A
 * fixed-frequency change is written at once from the slider handler. ReadFlag is raised while
 * values are loaded or bounds are set, so the resulting change events do not write back.
 */
using VFP.Forms.BaseControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicControl : UserControl, IConfigurationPageControl
    {
        IFrequencyBasic device;

        public bool ReadFlag
        {
            get;
            protected set;
        }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing the
                // same handler twice still gives one call per notification.
                if (valuesUpdated == null
                    || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove { valuesUpdated -= value; }
        }
        protected EventHandler valuesUpdated;

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        protected UInt16 currentFrequencyMode;

        public FrequencyBasicControl()
        {
            InitializeComponent();
        }

        public FrequencyBasicControl(IFrequencyBasic _device)
        {
            InitializeComponent();
            // Selecting index 0 runs the mode handler, which uses no device, before device is
            // assigned. SetBounds needs device, so it must come after the assignment.
            FrequencyModeComboBox.SelectedIndex = 0;
            this.device = _device;
            SetBounds();
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the subclass constructor body
        /// and sees only the fields set by then.
        /// </summary>
        protected virtual void SetBounds()
        {
            ReadFlag = true;

            // The cast to int comes before the integer division, so a MaxFrequency of 40500 gives
            // a slider maximum of 40.
            FixedFrequencySlider.Maximum = (int)device.MaxFrequency / 1000;
            FixedFrequencyNumUpDown.Maximum = (decimal)(device.MaxFrequency / 1000);
            FixedFrequencySlider.Minimum = (int)device.MinFrequency / 1000;
            FixedFrequencyNumUpDown.Minimum = (decimal)(device.MinFrequency / 1000);

            ReadFlag = false;
        }
                                         
        public virtual void Send()
        {
            if ((currentFrequencyMode != FrequencyModeComboBox.SelectedIndex)
                && (FrequencyModeComboBox.SelectedIndex >= 0)
                && (device.SetFrequencyMode((Byte)FrequencyModeComboBox.SelectedIndex) == 0))
            {
                currentFrequencyMode = (Byte)FrequencyModeComboBox.SelectedIndex;
                FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Regular);
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;

            UInt32 frequency = 0;

            if (device.GetFrequencyMode(ref currentFrequencyMode) == 0)
                FrequencyModeComboBox.SelectedIndex = currentFrequencyMode;

            // The slider is set first and its handler mirrors the value into the numeric box.
            // ReadFlag stops that handler from writing the value back to the device.
            if (device.GetFixedFrequency(ref frequency) == 0)
                FixedFrequencySlider.Value = (int)frequency;

            ReadFlag = false;

            OnValuesUpdated();
        }

        /// <summary>
        /// Only the frequency mode counts, since fixed-frequency changes are already sent by the
        /// slider handler.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if ((currentFrequencyMode != FrequencyModeComboBox.SelectedIndex)
                && (FrequencyModeComboBox.SelectedIndex >= 0))
                return true;
            else
                return false;
        }

        protected virtual void FrequencyModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentFrequencyMode != FrequencyModeComboBox.SelectedIndex)
                FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Bold);
            else
                FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Regular);

            OnValuesUpdated();
        }

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }

        protected virtual void FixedFrequencySlider_ValueChanged(object sender, EventArgs e)
        {
            // Copying only when the values differ ends the mutual updates between the slider and
            // numeric box handlers after one round.
            if ((decimal)(FixedFrequencySlider.Value) != (FixedFrequencyNumUpDown.Value))
            {
                FixedFrequencyNumUpDown.Value = FixedFrequencySlider.Value;
            }
            if (ReadFlag) return;

            device.SetFixedFrequency((UInt32)FixedFrequencySlider.Value);
        }

        protected virtual void FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)(FixedFrequencySlider.Value) != (FixedFrequencyNumUpDown.Value))
            {
                // Casting truncates any fraction. When the slider's ValueChanged then fires, its
                // handler sends the value, so typing 42 in the box reaches the device as 42.
                FixedFrequencySlider.Value = (int)FixedFrequencyNumUpDown.Value;
            }
        }
    }
}
