/*
 * Adds a fixed-frequency ramp time of 0 to 65535 ms to the basic frequency panel. The value is
 * cached in currentRampTime and handled before the base values in both Send and Read.
 */
using VFP.Forms.BaseControls;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public partial class FrequencyBasicAndRampTimeControl : FrequencyBasicControl
    {
        IFrequencyBasicAndRampTime device;

        protected UInt16 currentRampTime;

        public FrequencyBasicAndRampTimeControl()
        {
            InitializeComponent();
        }

        public FrequencyBasicAndRampTimeControl(IFrequencyBasicAndRampTime _device)
            :base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Send()
        {
            // The device is called only when the box differs from the cache. A nonzero result
            // leaves the cache unchanged, so ValuesAreDifferent keeps returning true.
            if ((currentRampTime != FrequencyRampTimeNumUpDown.Value)
                && (device.SetFixedFrequencyRampTime((UInt16)FrequencyRampTimeNumUpDown.Value)) == 0)
            {
                currentRampTime = (UInt16)FrequencyRampTimeNumUpDown.Value;
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Regular);
            }

            base.Send();
        }

        public override void Read()
        {
            ReadFlag = true;

            // Setting Value raises the ValueChanged handler, which finds it equal to the freshly
            // read cache and restores the regular font.
            if (device.GetFixedFrequencyRampTime(ref currentRampTime) == 0)
                FrequencyRampTimeNumUpDown.Value = currentRampTime;

            ReadFlag = false;

            base.Read();
        }

        public override bool ValuesAreDifferent()
        {
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value)
                return true;
            else
                return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Bold marks a ramp time not yet sent; regular means it matches the device's last value.
        /// </summary>
        private void FrequencyRampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentRampTime != FrequencyRampTimeNumUpDown.Value)
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Bold);
            else
                FrequencyRampTimeNumUpDown.Font = new Font(FrequencyRampTimeNumUpDown.Font, FontStyle.Regular);

            OnValuesUpdated();
        }
    }
}
