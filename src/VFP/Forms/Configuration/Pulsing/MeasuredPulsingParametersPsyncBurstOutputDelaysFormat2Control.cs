/*
 * Extends the measured pulsing page with a P-Sync input burst reading and two RF output state
 * delays. It replaces the base Read with one that treats integer readings as tenths. The Device
 * property here hides the base one with a more specific type. The constructor taking a device
 * passes it to the base as well, so both properties refer to the same object.
 */
using System;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control : MeasuredPulsingParametersControl
    {
        protected IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2 Device { get; set; }

        public MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control()
        {
            InitializeComponent();
        }

        public MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control(IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2 device) : base(device)
        {
            InitializeComponent();

            Device = device;
        }

        /// <summary>
        /// This does not call base.Read, so every reading, including the two the base also shows,
        /// is scaled here.
        /// </summary>
        public override void Read()
        {
            UInt32 frequency;
            UInt16 dutyCycle;

            if (Device.GetMeasuredPulsingParametersPSyncIn(out frequency, out dutyCycle) == 0)
            {
                // Decimal division keeps the tenth, e.g. a raw 12345 gives "1234.5 Hz" and a raw
                // 505 gives "50.5%". ToString uses the current culture's decimal separator.
                PSyncInFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                PSyncInDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }

            if (Device.GetMeasuredPulsingParametersRFOutput(out frequency, out dutyCycle) == 0)
            {
                RFOutputFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                RFOutputDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }


            // The burst pair uses the same tenths scaling. A nonzero return leaves only these two
            // boxes unchanged, and the other reads still update.
            if (Device.GetMeasuredPulsingParametersPSyncInBurst(out frequency, out dutyCycle) == 0)
            {
                PsyncInBurstFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                PSyncInBurstDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }

            // The delays arrive as floats rather than tenths, so they are not divided.
            float delay1;
            float delay0;
            
            if (Device.GetMeasuredPulsingParametersStateRFOutputDelays(out delay1, out delay0) == 0)
            {
                // "0.###" rounds to at most three decimals and drops trailing zeros, e.g. 12.34567
                // gives "12.346%" and 5 gives "5%".
                RFOutputDelaysState1TextBox.Text = delay1.ToString("0.###") + "%";
                RFOutputDelaysState0TextBox.Text = delay0.ToString("0.###") + "%";
            }
        }
    }
}
