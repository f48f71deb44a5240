/*
 * Reads the two pulsing-state frequencies from the device snapshot on each timed update and shows
 * them in kHz with three decimals. A failed read leaves its value at 0, so that label shows
 * "0.000" rather than keeping its old text.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public partial class FrequencyReadoutQuadPulsingControl : UserControl, ITimedUpdateControl
    {
        public int State { get; set; } = -1;

        private IFrequencyReadoutQuadPulsing device;

        public FrequencyReadoutQuadPulsingControl()
        {
            InitializeComponent();
        }

        public FrequencyReadoutQuadPulsingControl(IFrequencyReadoutQuadPulsing _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void UpdateControl()
        {

            // Note the units are in kHz
            double vminFreqHz = 0;
            double vstateFreqHz = 0;
            if (device.GetSnapshotValue(Devices.SnapshotVars.State12Frequency, out byte[] _val))
            {
                // The first four bytes are read as a signed 32-bit integer, and dividing by 1000.0
                // keeps the fraction, so 13560000 becomes 13560.000.
                vminFreqHz = BitConverter.ToInt32(_val, 0) / 1000.0;
            }
            if (device.GetSnapshotValue(Devices.SnapshotVars.State34Frequency, out _val))
            {
                vstateFreqHz = BitConverter.ToInt32(_val, 0) / 1000.0;
            }

            // Any exception from setting the label text is swallowed and is not passed back to the
            // timed update caller.
            try
            {
                State12FrequencyValueLabel.Text = vminFreqHz.ToString("0.000");
                State34FrequencyValueLabel.Text = vstateFreqHz.ToString("0.000");
            }
            catch
            {
                // Ignore invocation/communication issues
            }
        }
    }
}
