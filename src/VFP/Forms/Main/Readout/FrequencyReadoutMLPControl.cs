using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public partial class FrequencyReadoutMLPControl : UserControl, ITimedUpdateControl, IPulseStateDependentControl
    {
        public int State { get; set; }

        private IFrequencyReadoutMLP device;

        public FrequencyReadoutMLPControl()
        {
            InitializeComponent();
        }

        public FrequencyReadoutMLPControl(IFrequencyReadoutMLP _device)
        {
            InitializeComponent();
            device = _device;
            SetBounds();
        }

        protected virtual void SetBounds()
        {
            // Bounds are the device limits divided by 1000, on the same scale as the Value set
            // below.
            FrequencyPanelMeter.Maximum = (int)device.MaxFrequency / 1000;
            FrequencyPanelMeter.Minimum = (int)device.MinFrequency / 1000;
        }

        public virtual void UpdateControl()
        {
            // The timed update runs on its own thread; the meter is set on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateControl()));
                return;
            }
            // State selects which pulse state's snapshot is read; nothing is updated when the read
            // fails.
            if (device.GetStateSnapshotValue(State, Devices.SnapshotVars.Frequency, out byte[] _val))
            {
                uint _freq = BitConverter.ToUInt32(_val, 0);
                FrequencyPanelMeter.Value = (int)(_freq / 1000);
                // The raw value divided by 1000 is shown to three decimals, e.g. 2000000 becomes
                // 2,000.000.
                FrequencyLabel.Text = string.Format("{0:N3}", _freq / 1000.0);
            }
        }
    }
}
