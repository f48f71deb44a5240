/*
 * Extends the acquisition control with a pulse mask mode that switches the requested and actual
 * mask between time in tenths of a microsecond and a whole percent. ReadPulseMaskParams first
 * selects the device mode in the combo box, then reads the requested and actual mask with the
 * getters for that mode. A user change of the mode box writes the mode to the device and swaps
 * labels, decimal places and maximum. It then re-reads the mask values. Send repeats the
 * acquisition parameter writes and scales the mask by the selected mode.
 */
#region Using directives

using System;
using System.Windows.Forms;


#endregion

namespace VFP.Forms.Statistics
{
    public partial class StatisticsSamplePulseMaskAcquisitionPercentModeControl : StatisticsSamplePulseMaskAcquisitionControl
    {
        /// <summary>
        /// The same object handed to the base constructor, kept under the interface that has the
        /// pulse mask mode calls.
        /// </summary>
        private IStatisticsSamplePulseMaskAcquisitionPercentMode device = null;
        /// <summary>
        /// Device pulse mask mode, used directly as the combo index: 0 is time, 1 is percent.
        /// </summary>
        protected UInt16 currentPulseMaskMode = 0;

        #region Constructors

        public StatisticsSamplePulseMaskAcquisitionPercentModeControl()
        {
            InitializeComponent();
        }

        public StatisticsSamplePulseMaskAcquisitionPercentModeControl(IStatisticsSamplePulseMaskAcquisitionPercentMode _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion


        #region Current Values Routines

        protected override void ReadPulseMaskParams()
        {
            readFlag = true;
            // Selecting the mode while readFlag is set lets the change handler, when the index
            // changes, set DecimalPlaces and Maximum without writing the mode back. A percent
            // value above the time-mode maximum of 6553.5 can then be assigned.
            if (device.GetStatisticsPulseMaskMode(ref currentPulseMaskMode) == 0)
                PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;

            // In percent mode currentReqMaskTime caches a whole percent instead of tenths. For
            // example, 40 is shown as 40, while 125 in time mode is shown as 12.5.
            if (PulseMaskModeComboBox.SelectedIndex == 0)
            {
                if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqMaskTime) == 0)
                    RequestedPulseMaskNumUpDown.Value = (Decimal)currentReqMaskTime / 10;
            }
            else
            {
                if (device.GetRequestedStatisticsPulseMaskPercent(ref currentReqMaskTime) == 0)
                    RequestedPulseMaskNumUpDown.Value = (Decimal)currentReqMaskTime;
            }
            
            // A separate local keeps the actual value out of currentReqMaskTime, which Send
            // compares against as the requested value.
            UInt16 tempCurrentReqMaskTime = 0;
            if (PulseMaskModeComboBox.SelectedIndex == 0)
            {
                if (device.GetActualStatisticsPulseMaskTime(ref tempCurrentReqMaskTime) == 0)
                    ActualPulseMaskTextBox.Text = ((Decimal)tempCurrentReqMaskTime / 10).ToString("0.0");
            }
            else
            {
                // Percent is shown as a plain integer, time with one decimal.
                if (device.GetActualStatisticsPulseMaskPercent(ref tempCurrentReqMaskTime) == 0)
                    ActualPulseMaskTextBox.Text = tempCurrentReqMaskTime.ToString();
            }
            
            readFlag = false;
        }


        #endregion


        #region Event Handlers

        // overrides StatisticsSamplePulseMaskAcquisitionControl
        protected override void SendButton_Click(object sender, EventArgs e)
        {
            // Calling the parent handler instead would also run its mask step, which multiplies by
            // ten in either mode.
            Int32 errCode = 0;
            // sample rate
            if ((Decimal)currentSampleRate != SampleRateNumUpDown.Value)
            {
                // The rate is skipped while the acquisition mode has its up-down disabled.
                if (SampleRateNumUpDown.Enabled == true)
                {
                    errCode = device.SetStatisticsSampleRate((UInt16)SampleRateNumUpDown.Value);
                    if (errCode == 0)
                    {
                        currentSampleRate = (UInt16)SampleRateNumUpDown.Value;
                    }
                }
            }

            // sample count
            if ((Decimal)currentSampleCount != SampleCountNumUpDown.Value)
            {
                // Mode 1 uses the plain sample count setter; any other mode uses the pulsing one.
                if(currentAcquisitionMode == 1)
                    errCode = device.SetStatisticsSampleCount((UInt16)SampleCountNumUpDown.Value);
                else
                    errCode = device.SetStatisticsPulsingSampleCount((UInt16)SampleCountNumUpDown.Value);
                if (errCode == 0)
                {
                    currentSampleCount = (UInt16)SampleCountNumUpDown.Value;
                }
            }

            // pulse mask time
            // Tenths in time mode, the whole percent in percent mode, as Read caches it.
            UInt16 tempCurrentReqMaskTime = (UInt16)(RequestedPulseMaskNumUpDown.Value * (PulseMaskModeComboBox.SelectedIndex == 0 ? 10 : 1));
            // Compares in the units of the current mode, e.g. time 12.5 gives 125 and percent 40
            // gives 40. Only a successful write updates the cache.
            if (currentReqMaskTime != tempCurrentReqMaskTime)
            {
                // In time mode the tenths value is sent; otherwise the whole up-down value is
                // sent, which is the same number the multiplier of 1 produced.
                errCode = device.SetStatisticsPulseMaskTime(PulseMaskModeComboBox.SelectedIndex == 0 ? tempCurrentReqMaskTime : (UInt16)RequestedPulseMaskNumUpDown.Value);
                if (errCode == 0)
                {
                    currentReqMaskTime = tempCurrentReqMaskTime;
                    errCode = device.GetActualStatisticsPulseMaskTime(ref tempCurrentReqMaskTime);
                    if (errCode == 0)
                    {
                        // The read-back value is formatted by mode: divided by ten with one
                        // decimal in time mode, a plain integer in percent mode.
                        if(PulseMaskModeComboBox.SelectedIndex == 0)
                            ActualPulseMaskTextBox.Text = ((Decimal)tempCurrentReqMaskTime / 10).ToString("0.0");
                        else
                            ActualPulseMaskTextBox.Text = tempCurrentReqMaskTime.ToString();                        
                    }
                }
            }
        }//send button click

        private void PulseMaskModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sendFlag stops the event raised by the revert assignment from sending again.
            if (sendFlag == true) return;
            if (PulseMaskModeComboBox.SelectedIndex < 0) return;
            if (readFlag == false)
            {
                sendFlag = true;
                // The combo index is the mode value itself. On failure the box returns to the
                // cached mode and nothing else changes.
                if (device.SetStatisticsPulseMaskMode((UInt16)PulseMaskModeComboBox.SelectedIndex) != 0)
                {
                    PulseMaskModeComboBox.SelectedIndex = currentPulseMaskMode;
                    sendFlag = false;
                    return;
                }
                currentPulseMaskMode = (UInt16)PulseMaskModeComboBox.SelectedIndex;
            }
            sendFlag = false;
            if (currentPulseMaskMode == 0)
            {
                RequestedPulseMaskLabel.Text = "Requested Pulse Mask\nTime State 1 (μs)";
                ActualPulseMaskLabel.Text = "Actual Pulse Mask\nTime State 1 (μs)";
                RequestedPulseMaskNumUpDown.DecimalPlaces = 1;
                // 6553.5 with one decimal is the largest value whose tenths, 65535, fit a UInt16.
                RequestedPulseMaskNumUpDown.Maximum = 6553.5M;
            }
            else
            {
                RequestedPulseMaskLabel.Text = "Requested Pulse Mask\nTime State 1 (%)";
                ActualPulseMaskLabel.Text = "Actual Pulse Mask\nTime State 1 (%)";
                RequestedPulseMaskNumUpDown.DecimalPlaces = 0;
                // 65535 is the UInt16 limit for a whole percent.
                RequestedPulseMaskNumUpDown.Maximum = 65535;
            }
            // A user change re-reads the mask so the shown values are in the new units. During a
            // read, the calling read goes on by itself.
            if (readFlag == false) ReadPulseMaskParams();
        }

        #endregion

    }//class StatisticsSamplePulseMaskAcquisitionPercentModeControl
}//namespace VFP.Forms.Statistics
