using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// <para>UserControl for configuring frequency. Frequency and memory mode control with
    /// high-precision mode option, ramping, multi-level pulsing, and baseband subtraction
    /// capability is provided.</para>
    /// </summary>
    public partial class FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl : FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl
    {
        #region 1 Internal Members

        /// <summary>
        /// Kept separately from the base class's device reference so this class can reach the
        /// high-precision hertz getters and setters and the memory mode calls.
        /// </summary>
        private IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing device;
        #endregion 1 Internal Members
        #region 2 Constructors
        /// <summary>
        /// Initializes a new instance of the FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl class that is
        /// not connected to a device. Call this constructor when using this control in the
        /// Visual Studio forms designer. Set the device at runtime using the Device property.
        /// </summary>
        public FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl class that is connected to a device.
        /// </summary>
        public FrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsingControl(IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
            SetBounds();
        }
        #endregion 2 Constructors

        #region 3 Methods

        protected override void SetBounds()
        {
            if (device == null)
                return;
            // Raising ReadFlag around the range change keeps any slider ValueChanged raised by
            // clamping from being written back to the device.
            ReadFlag = true;
            // The slider takes int and the number box takes decimal, so the same device limits are
            // cast twice; a limit above int.MaxValue would not fit the slider.
            FixedFrequencySlider.Maximum = (int)device.MaxFrequency;
            FixedFrequencyNumUpDown.Maximum = (decimal)device.MaxFrequency;
            FixedFrequencySlider.Minimum = (int)device.MinFrequency;
            FixedFrequencyNumUpDown.Minimum = (decimal)device.MinFrequency;
            ReadFlag = false;
        }

        /// <summary>
        /// Reads the device's current frequency and memory mode settings and updates this control to reflect them.
        /// </summary>
        public override void Read()
        {
            // ReadFlag stays set until every control is loaded, so the slider handler updates the
            // number box without sending each read value back to the device.
            ReadFlag = true;
            uint temp_fifo_time = 0;
            // The mode getter is reached through the multi-level pulsing interface cast, and the
            // current state selects which pulse state is read.
            if (((IFrequencyBasicMultiLevelPulsing)device).GetFrequencyMode(state, ref currentFrequencyMode) == 0)
                FrequencyModeComboBox.SelectedIndex = (int)currentFrequencyMode;
            // The hertz value read here is applied through the slider, whose ValueChanged handler
            // copies it into the number box.
            if (device.GetFixedFrequencyHertz(State, ref temp_fifo_time) == 0)
                FixedFrequencySlider.Value = (int)temp_fifo_time;
            // The index is checked against the item count so a memory mode the combo box does not
            // list is not selected.
            if (device.GetFixedFrequencyMemoryMode(ref currentMemoryMode) == 0 &&
                currentMemoryMode < FixedFrequencyMemoryModeComboBox.Items.Count)
                FixedFrequencyMemoryModeComboBox.SelectedIndex = (int) currentMemoryMode;
            if (device.GetFixedFrequencyRampTime(State, ref currentRampTime) == 0)
                FrequencyRampTimeNumUpDown.Value = currentRampTime;
            ReadFlag = false;
            // This override does not call base.Read(), so every field this control shows is read
            // here.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends the new frequency and memory mode settings from this control to the device's
        /// current profile/frequency.
        /// </summary>
        public override void Send()
        {
            // base.Send() runs first and sends whatever the inherited controls handle; each block
            // below sends one setting only when it differs from the last value read or sent.
            base.Send();
            // A SelectedIndex of -1 means nothing is chosen and is never sent. The stored mode and
            // the regular font change only after the device returns 0.
            if (currentFrequencyMode != FrequencyModeComboBox.SelectedIndex &&
                FrequencyModeComboBox.SelectedIndex >= 0 &&
                ((IFrequencyBasicMultiLevelPulsing)device).SetFrequencyMode(state, (byte)FrequencyModeComboBox.SelectedIndex) == 0)
            {
                currentFrequencyMode = (byte)FrequencyModeComboBox.SelectedIndex;
                FrequencyModeComboBox.Font = new Font(FrequencyModeComboBox.Font, FontStyle.Regular);
            }
            // As with the mode, a failed set leaves the stored value unchanged, so the bold font
            // stays and the next Send retries.
            if (currentMemoryMode != FixedFrequencyMemoryModeComboBox.SelectedIndex &&
                FixedFrequencyMemoryModeComboBox.SelectedIndex >= 0 &&
                device.SetFixedFrequencyMemoryMode((UInt16)FixedFrequencyMemoryModeComboBox.SelectedIndex) == 0)
            {
                currentMemoryMode = (UInt16) FixedFrequencyMemoryModeComboBox.SelectedIndex;
                FixedFrequencyMemoryModeComboBox.Font = new Font(FixedFrequencyMemoryModeComboBox.Font, FontStyle.Regular);
            }
            // The number box's designer maximum of 65535 keeps the ushort cast from overflowing.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value &&
                device.SetFixedFrequencyRampTime(state, (ushort)FrequencyRampTimeNumUpDown.Value) == 0)
            {
                currentRampTime = (UInt16)FrequencyRampTimeNumUpDown.Value;
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Handles change events for the frequency slider bar, synchronizing the numeric updown with the new value
        /// and seeting it on the device.
        /// </summary>
        protected override void FixedFrequencySlider_ValueChanged(object sender, EventArgs e)
        {
            // The sync always runs, so during Read the number box follows the slider even though
            // nothing is sent.
            if ((decimal)FixedFrequencySlider.Value != FixedFrequencyNumUpDown.Value)
                FixedFrequencyNumUpDown.Value = FixedFrequencySlider.Value;
            // Values loaded by Read or set by SetBounds come from the device and must not be
            // written back to it.
            if (ReadFlag)
                return;
            // The frequency is written at once, not on Send, and its return code is ignored.
            device.SetFixedFrequencyHertz(state, (uint) FixedFrequencySlider.Value);
        }

        /// <summary>
        /// Handles change events for the frequency numeric updown ctrl, synchronizing the frequency
        /// slider bar with the new value but does not set it on the device.
        /// </summary>
        protected override void FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The number box only moves the slider. That makes the slider handler do the device
            // write, so both controls take one path.
            if ((decimal)FixedFrequencySlider.Value != FixedFrequencyNumUpDown.Value)
                FixedFrequencySlider.Value = (int) FixedFrequencyNumUpDown.Value;
        }

        #endregion 3 Methods

    }
}
