/*
 * Reads measured pulsing values from a device and shows them as read-only text. Read asks the
 * device for the P-Sync input and RF output frequency and duty cycle and writes each pair into its
 * text boxes with a unit suffix. ReadOnly is true, Send does nothing and ValuesAreDifferent is
 * false, so the page only displays values. Read needs Device, which only the constructor taking a
 * device sets.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class MeasuredPulsingParametersControl : UserControl, IConfigurationPageControl
    {
        protected IMeasuredPulsingParameters Device { get; set; }

        public event EventHandler ValuesUpdated;

        public virtual bool ReadOnly
        {
            get
            {
                return true;
            }
        }

        public MeasuredPulsingParametersControl()
        {
            InitializeComponent();
        }

        public MeasuredPulsingParametersControl(IMeasuredPulsingParameters _device)
        {
            InitializeComponent();
            Device = _device;
        }

        public virtual void Read()
        {
            UInt32 frequency;
            UInt16 dutyCycle;

            // A return of 0 counts as success. On any other value both text boxes keep their
            // previous text. Raw integers are shown unscaled, e.g. 50 gives "50%".
            if (Device.GetMeasuredPulsingParametersPSyncIn(out frequency, out dutyCycle) == 0)
            {
                PSyncInFrequencyTextBox.Text = frequency.ToString() + " Hz";
                PSyncInDutyCycleTextBox.Text = dutyCycle.ToString() + "%";
            }

            // The same out variables are reused; this read is independent of the first one.
            if (Device.GetMeasuredPulsingParametersRFOutput(out frequency, out dutyCycle) == 0)
            {
                RFOutputFrequencyTextBox.Text = frequency.ToString() + " Hz";
                RFOutputDutyCycleTextBox.Text = dutyCycle.ToString() + "%";
            }
        }

        public virtual void Send() { }    

        public virtual bool ValuesAreDifferent()
        {
            return false;
        }
    }
}
