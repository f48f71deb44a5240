using System;

namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Measured pulsing parameters with the PSync-in burst and the state RF output delays, which
    /// this format reports as whole numbers; the page is that of the Format2 device.
    /// </summary>
    public class MeasuredPulsingParametersPsyncBurstOutputDelaysControl : MeasuredPulsingParametersPsyncBurstOutputDelaysFormat2Control
    {
        /// <summary>
        /// Hides the Format2 Device, which stays null for this format.
        /// </summary>
        protected new IMeasuredPulsingParametersPsyncBurstOutputDelays Device { get; set; }

        public MeasuredPulsingParametersPsyncBurstOutputDelaysControl()
        {
        }

        public MeasuredPulsingParametersPsyncBurstOutputDelaysControl(IMeasuredPulsingParametersPsyncBurstOutputDelays device)
        {
            Device = device;
        }

        public override void Read()
        {
            UInt32 frequency;
            UInt16 dutyCycle;

            // Frequencies and duty cycles come in tenths, as on the Format2 page.
            if (Device.GetMeasuredPulsingParametersPSyncIn(out frequency, out dutyCycle) == 0)
            {
                PSyncInFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                PSyncInDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }

            if (Device.GetMeasuredPulsingParametersRFOutput(out frequency, out dutyCycle) == 0)
            {
                RFOutputFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                RFOutputDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }

            if (Device.GetMeasuredPulsingParametersPSyncInBurst(out frequency, out dutyCycle) == 0)
            {
                PsyncInBurstFrequencyTextBox.Text = ((decimal)frequency / 10).ToString() + " Hz";
                PSyncInBurstDutyCycleTextBox.Text = ((decimal)dutyCycle / 10).ToString() + "%";
            }

            UInt16 delay1;
            UInt16 delay0;

            if (Device.GetMeasuredPulsingParametersStateRFOutputDelays(out delay1, out delay0) == 0)
            {
                RFOutputDelaysState1TextBox.Text = delay1.ToString() + "%";
                RFOutputDelaysState0TextBox.Text = delay0.ToString() + "%";
            }
        }
    }
}
