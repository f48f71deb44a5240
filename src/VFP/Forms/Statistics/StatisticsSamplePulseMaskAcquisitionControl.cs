/*
 * Adds an acquisition mode choice, Sample or Pulse, to the pulse mask statistics control, and
 * makes the sample count and sample rate follow that choice. Read first gets the device mode and
 * selects it in the combo box. While readFlag is set, that selection only relabels the count and
 * enables or disables the rate. The inherited Read then runs the overridden ReadSampleParams and
 * the pulse mask read. A user change of the combo box writes the mode to the device, reverts if
 * the write fails, and re-reads the sample parameters. Send writes rate, count and pulse mask time
 * only where they differ from the cached values.
 */
#region Using directives

using System;
using System.Windows.Forms;


#endregion

namespace VFP.Forms.Statistics
{
    public partial class  StatisticsSamplePulseMaskAcquisitionControl : StatisticsSamplePulseMaskControl
    {
        #region Member variables

        /// <summary>
        /// The same device passed to the base constructor, held under the interface that adds the
        /// acquisition mode calls.
        /// </summary>
        private IStatisticsSamplePulseMaskAcquisition device = null;
        /// <summary>
        /// Device acquisition mode as last read or sent. The combo index is this mode minus one, so
        /// "Sample" is 1 and "Pulse" is 2.
        /// </summary>
        protected UInt16 currentAcquisitionMode = 0;

        #endregion


        #region Constructors

        public StatisticsSamplePulseMaskAcquisitionControl()
        {
            InitializeComponent();
        }

        public StatisticsSamplePulseMaskAcquisitionControl(IStatisticsSamplePulseMaskAcquisition _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion


        #region Current Values Routines

        public override void Read()
        {
            readFlag = true;
            // Only a successful read updates the selection. The readFlag set just before keeps the
            // change handler from writing the mode back to the device.
            if (device.GetStatisticsAcquisitionMode(ref currentAcquisitionMode) == 0)
                AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
            readFlag = false;
            // Runs after the mode is known, so the overridden ReadSampleParams picks the matching
            // count getter.
            base.Read();
        }

        protected override void ReadSampleParams()
        {
            Int32 errCode = 0;
            readFlag = true;
            errCode = device.GetStatisticsSampleRate(ref currentSampleRate);
            if (errCode == 0)
                SampleRateNumUpDown.Value = currentSampleRate;

            // Mode 1 reads the plain sample count; any other mode reads the pulsing count into the
            // same field and up-down.
            if (currentAcquisitionMode == 1)
                errCode = device.GetStatisticsSampleCount(ref currentSampleCount);
            else
                errCode = device.GetStatisticsPulsingSampleCount(ref currentSampleCount);

            if (errCode == 0)
                SampleCountNumUpDown.Value = currentSampleCount;
            readFlag = false;
        }

        #endregion


        #region Event Handlers
        /// <summary>
        /// Does not call the base handler; rate, count and mask are all written here, with the
        /// count setter chosen by acquisition mode. A cached value changes only when its setter
        /// returns 0, so a failed write is tried again on the next click.
        /// </summary>
        protected override void SendButton_Click(object sender, EventArgs e)
        {
            Int32 errCode = 0;

            // sample rate
            if ((Decimal)currentSampleRate != SampleRateNumUpDown.Value)
            {
                // The change handler disables the rate up-down in pulse mode, so the rate is not
                // sent there even if it differs.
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
                if (currentAcquisitionMode == 1)
                    errCode = device.SetStatisticsSampleCount((UInt16)SampleCountNumUpDown.Value);
                else
                    errCode = device.SetStatisticsPulsingSampleCount((UInt16)SampleCountNumUpDown.Value);
                if (errCode == 0)
                {
                    currentSampleCount = (UInt16)SampleCountNumUpDown.Value;
                }
            }

            // pulse mask time
            UInt16 tempCurrentReqMaskTime = (UInt16)(RequestedPulseMaskNumUpDown.Value * 10);
            // The up-down holds microseconds with one decimal and the device takes tenths, e.g.
            // 12.5 becomes 125. After a successful write the actual value is read back and shown
            // divided by ten, so 125 appears as 12.5.
            if (currentReqMaskTime != tempCurrentReqMaskTime)
            {
                errCode = device.SetStatisticsPulseMaskTime(tempCurrentReqMaskTime);
                if (errCode == 0)
                {
                    currentReqMaskTime = tempCurrentReqMaskTime;
                    errCode = device.GetActualStatisticsPulseMaskTime(ref tempCurrentReqMaskTime);
                    if (errCode == 0)
                    {
                        ActualPulseMaskTextBox.Text = ((Decimal)tempCurrentReqMaskTime / 10).ToString("0.0");
                    }
                }
            }//pulse mask time
        }//send button click

        protected virtual void AcquisitionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sendFlag is raised while this handler writes to the device, so the event fired by
            // the revert assignment below returns here at once.
            if (sendFlag == true) return;
            // Index -1 means nothing is selected, which gives no mode to send or show.
            if (AcquisitionModeComboBox.SelectedIndex < 0) return;
            if (readFlag == false)
            {
                sendFlag = true;
                // Index 0 is sent as mode 1 and index 1 as mode 2. On failure the box goes back to
                // the cached mode and the labels are left as they were.
                if (device.SetStatisticsAcquisitionMode((UInt16)(AcquisitionModeComboBox.SelectedIndex + 1)) != 0)
                {
                    AcquisitionModeComboBox.SelectedIndex = currentAcquisitionMode - 1;
                    sendFlag = false;
                    return;
                }
                currentAcquisitionMode = (UInt16)(AcquisitionModeComboBox.SelectedIndex + 1);
            }
            sendFlag = false;

            // Runs for both reads and user changes, so the label and rate enabling follow
            // currentAcquisitionMode after either.
            if (currentAcquisitionMode == 1)
            {
                SampleCountLabel.Text = "Sample Count";
                SampleRateNumUpDown.Enabled = true;
            }
            else
            {
                SampleCountLabel.Text = "Pulse Count";
                SampleRateNumUpDown.Enabled = false;
            }
            // During a read, the base Read fetches the sample parameters itself after this, so
            // only a user change re-reads them here.
            if (readFlag == false) ReadSampleParams();

        }//acquisition mode combobox index changed

        #endregion

    }//class StatisticsSamplePulseMaskAcquisitionControl
}//namespace VFP.Forms.Statistics
