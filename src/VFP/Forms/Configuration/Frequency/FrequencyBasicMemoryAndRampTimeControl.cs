using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// <para>UserControl for configuring frequency and memory mode. This control is
    /// intended to configure CW in the basic mode (no ramping, sweeping, or pulsing).</para>
    /// </summary>
    public partial class FrequencyBasicMemoryAndRampTimeControl : FrequencyBasicAndMemoryModeControl
    {
        #region 1 Internal Members

        /// <summary>
        /// Kept separately from the base class's device reference so the ramp time calls can be
        /// made without a cast.
        /// </summary>
        private IFrequencyBasicMemoryAndRampTime device;
        #endregion 1 Internal Members

        #region 2 Fields

        /// <summary>
        /// The last ramp time read from or accepted by the device. The bold font and
        /// ValuesAreDifferent both compare the number box with it.
        /// </summary>
        protected UInt16 currentRampTime;
        #endregion 2 Fields
        #region 3 Constructors

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMemoryAndRampTimeControl class that is
        /// not connected to a device. Call this constructor when using this control in the
        /// Visual Studio forms designer. Set the device at runtime using the Device property.
        /// </summary>
        public FrequencyBasicMemoryAndRampTimeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the FrequencyBasicMemoryAndRampTimeControl class that is connected to a device.
        /// </summary>
        public FrequencyBasicMemoryAndRampTimeControl(IFrequencyBasicMemoryAndRampTime _device)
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
            // ReadFlag covers only the ramp time read because base.Read() sets and clears it again
            // for the fields it loads.
            ReadFlag = true;
            // The number box changes only on success; on failure it keeps its old value and may
            // stay bold.
            if (device.GetFixedFrequencyRampTime(ref currentRampTime) == 0)
                FrequencyRampTimeNumUpDown.Value = currentRampTime;
            ReadFlag = false;
            base.Read();
        }

        /// <summary>
        /// Sends the new frequency and memory mode settings from this control to the device's
        /// current profile/frequency.
        /// </summary>
        public override void Send()
        {
            // Ramp time is sent before base.Send() and is marked as saved only when the device
            // returns 0.
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value &&
                device.SetFixedFrequencyRampTime((ushort)FrequencyRampTimeNumUpDown.Value) == 0)
            {
                currentRampTime = (UInt16)FrequencyRampTimeNumUpDown.Value;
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
            // Setting the value during Read also lands here; it shows regular because
            // currentRampTime was updated first.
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
