using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// <para>UserControl for configuring frequency with user-adjustable ramping, including
    /// multi-level pulsing and baseband subtraction capability.</para>
    /// </summary>
    public partial class FrequencyBasicRampTimeMultiLevelPulsingControl : FrequencyBasicMultiLevelPulsingControl
    {
        #region 1 Internal Members

        /// <summary>
        /// Kept separately so the state-aware ramp time calls can be made without a cast.
        /// </summary>
        private IFrequencyBasicRampingMultiLevelPulsing device;
        #endregion 1 Internal Members
        #region 2 Fields

        /// <summary>
        /// The last ramp time read from or accepted by the device for the current state.
        /// </summary>
        protected UInt16 currentRampTime;
        #endregion 2 Fields
        #region 3 Constructors

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicRampTimeMultiLevelPulsingControl class that is
        /// not connected to a device. Call this constructor when using this control in the
        /// Visual Studio forms designer. Set the device at runtime using the Device property.
        /// </summary>
        public FrequencyBasicRampTimeMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicRampTimeMultiLevelPulsingControl class that is connected to a device.
        /// </summary>
        public FrequencyBasicRampTimeMultiLevelPulsingControl(IFrequencyBasicRampingMultiLevelPulsing _device)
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
            // The current state selects which pulse state's ramp time is read; a negative state
            // means the CW setting.
            if (device.GetFixedFrequencyRampTime(state, ref currentRampTime) == 0)
                FrequencyRampTimeNumUpDown.Value = currentRampTime;
            // ReadFlag is cleared before base.Read(), which sets it again while it loads the mode
            // and frequency.
            ReadFlag = false;
            base.Read();
        }

        /// <summary>
        /// Sends the new frequency and memory mode settings from this control to the device's
        /// current profile/frequency.
        /// </summary>
        public override void Send()
        {
            // The ramp time is sent for the current state before the base sends the frequency
            // mode. The stored value changes only when the device returns 0.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value &&
                device.SetFixedFrequencyRampTime(state, (ushort) FrequencyRampTimeNumUpDown.Value) == 0)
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
            // Bold marks a value not yet sent. It returns to regular when the value matches what
            // the device last reported.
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
