/*
 * Extends the RF bias drive control with a second pair of minimum and maximum frequency values
 * that go to and come from the device through its DAC2 calibration calls. Sending and reading each
 * handle the secondary pair first and then call the base method. The last values the device
 * accepted or returned are kept as a baseline, and CheckRFBiasChangedValues bolds any spinner that
 * differs from it, plus the send button.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.ControlLoop
{
    public partial class LoopOperationRFBiasSecondaryControl : LoopOperationRFBiasDriveControl
    {
        private ILoopOperationRFBiasSecondary device;
        /// <summary>
        /// Baseline for change highlighting: written only when a device call returns 0, or by the
        /// read call itself through its ref arguments.
        /// </summary>
        protected UInt16 CurrentSecondaryMinFrequency;
        protected UInt16 CurrentSecondaryMaxFrequency;

        public LoopOperationRFBiasSecondaryControl()
        {
            InitializeComponent();
        }

        public LoopOperationRFBiasSecondaryControl(ILoopOperationRFBiasSecondary _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        #region RFBias Related Functions
        public override void SendRFBias()
        {
            if (DestinationComboBox.SelectedIndex < 0) return;
            // A return of 0 counts as success. The casts to UInt16 fit because both secondary
            // spinners are capped at 65535.
            if (device.SetRFBiasDAC2CalValues((UInt16)DestinationComboBox.SelectedIndex, 
                (UInt16)MinFrequencySecondaryNumUpDown.Value, (UInt16)MaxFrequencySecondaryNumUpDown.Value) == 0)
            {
                CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                CurrentSecondaryMinFrequency = (UInt16)MinFrequencySecondaryNumUpDown.Value;
                CurrentSecondaryMaxFrequency = (UInt16)MaxFrequencySecondaryNumUpDown.Value;
            }
            // The base send runs whether or not the secondary send succeeded, as long as a
            // destination is selected.
            base.SendRFBias();
        }

        public override void ReadRFBias()
        {
            if (SourceComboBox.SelectedIndex < 0) return;
            // Raising readFlag keeps the spinner change handlers from re-running the highlight
            // check while values are loaded.
            readFlag = true;
            // The baseline fields are passed by ref, so the device writes straight into them.
            if (device.GetRFBiasDAC2CalValues((UInt16)SourceComboBox.SelectedIndex, 
                ref CurrentSecondaryMinFrequency, ref CurrentSecondaryMaxFrequency) == 0 )
            {
                MinFrequencySecondaryNumUpDown.Value = (decimal)CurrentSecondaryMinFrequency;
                MaxFrequencySecondaryNumUpDown.Value = (decimal)CurrentSecondaryMaxFrequency;
            }

            readFlag = false;
            base.ReadRFBias();
        }

        protected override void CheckRFBiasChangedValues()
        {
            // This is only called before the _Load is completed from the designer
            if (MaxFrequencySecondaryNumUpDown == null) return;
            base.CheckRFBiasChangedValues();

            if ((decimal)CurrentSecondaryMaxFrequency != MaxFrequencySecondaryNumUpDown.Value)
            {
                RFBiasSendButton.Font = new System.Drawing.Font(RFBiasSendButton.Font, System.Drawing.FontStyle.Bold);
                MaxFrequencySecondaryNumUpDown.Font = new System.Drawing.Font(MaxFrequencySecondaryNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }

            if ((decimal)CurrentSecondaryMinFrequency != MinFrequencySecondaryNumUpDown.Value)
            {
                RFBiasSendButton.Font = new System.Drawing.Font(RFBiasSendButton.Font, System.Drawing.FontStyle.Bold);
                MinFrequencySecondaryNumUpDown.Font = new System.Drawing.Font(MinFrequencySecondaryNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }

            // Choosing another destination, for example index 1 when 0 was last sent, marks both
            // secondary spinners even if their values did not change.
            if (CurrentDestination != DestinationComboBox.SelectedIndex && DestinationComboBox.SelectedIndex >= 0)
            {
                MinFrequencySecondaryNumUpDown.Font = new System.Drawing.Font(MinFrequencySecondaryNumUpDown.Font, System.Drawing.FontStyle.Bold);
                MaxFrequencySecondaryNumUpDown.Font = new System.Drawing.Font(MaxFrequencySecondaryNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
        }

        protected virtual void MinFrequencySecondaryNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Value changes made during a read are skipped.
            if (readFlag) return;
            CheckRFBiasChangedValues();
        }

        protected virtual void MaxFrequencySecondaryNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (readFlag) return;
            CheckRFBiasChangedValues();
        }
        #endregion

    }
}
