/*
 * Shows the medium frequency in Hz as text and on a panel meter ranged around the device's center
 * frequency and bandwidth. SetBounds runs at construction and again each time the control is
 * enabled. UpdateControl refreshes both displays from the snapshot.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public partial class MediumFrequencyReadoutControl : UserControl, ITimedUpdateControl
    {
        private IFrequencyReadoutDev2 device;

        public MediumFrequencyReadoutControl()
        {
            InitializeComponent();
        }

        public MediumFrequencyReadoutControl(IFrequencyReadoutDev2 _device)
        {
            InitializeComponent();
            device = _device;
            SetBounds();
        }

        protected virtual void SetBounds()
        {
            uint _freq, _bandwidth;
            var _retVal = device.GetMediumFrequencyRange(out _freq, out _bandwidth);
            // A nonzero return leaves the meter's previous bounds in place.
            if (_retVal == 0)
            {
                // The range is the center plus or minus the bandwidth, widened by 1 on each side,
                // so 2000000 and 50000 give 1949999 to 2050001.
                uint _lowerLimit = _freq - _bandwidth;
                uint _upperLimit = _freq + _bandwidth;

                FrequencyPanelMeter.Maximum = (int)_upperLimit + 1;
                FrequencyPanelMeter.Minimum = (int)_lowerLimit - 1;
            }
        }

        public virtual void UpdateControl()
        {
            int _freq;

            if (device.GetSnapshotValue(Devices.SnapshotVars.MediumFrequency, out byte[] _val))
            {
                _freq = BitConverter.ToInt32(_val, 0);
            }
            else
            {
                // On a failed read, both displays keep their last values.
                return;
            }

            FrequencyLabel.Text = _freq.ToString();
            FrequencyPanelMeter.Value = _freq;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                SetBounds();
            }
        }
    }
}
