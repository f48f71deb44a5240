using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// <para>UserControl for configuring frequency. Frequency and memory mode control with
    /// ramping, multi-level pulsing, and baseband subtraction capability is provided.</para>
    /// </summary>
    public partial class FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl : FrequencyBasicAndMemoryModeMultiLevelPulsingControl
    {
        #region 1 Internal Members

        /// <summary>
        /// Kept separately so the ramp time calls that take a state and the memory mode interface
        /// can be made without a cast.
        /// </summary>
        private IFrequencyBasicMemoryAndRampingMultiLevelPulsing device;
        #endregion 1 Internal Members
        #region 2 Fields

        /// <summary>
        /// The last ramp time read from or accepted by the device for the current state.
        /// </summary>
        protected UInt16 currentRampTime;
        #endregion 2 Fields
        #region 3 Constructors

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl class that is
        /// not connected to a device. Call this constructor when using this control in the
        /// Visual Studio forms designer. Set the device at runtime using the Device property.
        /// </summary>
        public FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl class that is connected to a device.
        /// </summary>
        public FrequencyBasicMemoryAndRampTimeMultiLevelPulsingControl(IFrequencyBasicMemoryAndRampingMultiLevelPulsing _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }
        #endregion 3 Constructors

        #region 4 Methods

        /// <summary>
        /// Reads the device's current frequency and memory mode settings and updates this control to reflect them.
        /// </summary>
        public override void Read()
        {
            ReadFlag = true;
            // The number box changes only when the device returns 0, and the value read comes from
            // the current state.
            if (device.GetFixedFrequencyRampTime(state, ref currentRampTime) == 0)
                FrequencyRampTimeNumUpDown.Value = currentRampTime;
            // ReadFlag is cleared before base.Read(), which handles the memory mode and the
            // frequency fields on its own.
            ReadFlag = false;
            base.Read();
        }

        /// <summary>
        /// Sends the new frequency and memory mode settings from this control to the device's
        /// current profile/frequency.
        /// </summary>
        public override void Send()
        {
            // Ramp time goes first. The designer maximum of 65535 keeps the UInt16 cast in range.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value &&
                device.SetFixedFrequencyRampTime(state, (UInt16) FrequencyRampTimeNumUpDown.Value) == 0)
            {
                currentRampTime = (UInt16) FrequencyRampTimeNumUpDown.Value;
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Regular);
            }
            base.Send();
        }

        public override bool ValuesAreDifferent()
        {
            // An unsent ramp time is enough to report a difference, so the base check is skipped.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value)
                return true;
            return base.ValuesAreDifferent();
        }

        protected void FrequencyRampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The font is refreshed on every change, including changes made by Read, so the bold
            // state always shows the current difference.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value)
            {
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        #endregion 4 Methods
    }
}
