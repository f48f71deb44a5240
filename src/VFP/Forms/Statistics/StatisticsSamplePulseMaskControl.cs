/*
 * Adds a requested and an actual pulse mask time to the statistics sample parameter control. Read
 * runs two virtual steps, sample parameters then pulse mask, which derived controls override to
 * change what they read and how. The requested time is held in the up-down in microseconds with
 * one decimal, and in currentReqMaskTime in tenths. Send writes it only when the two differ, and
 * the up-down turns bold while they do.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;


#endregion

namespace VFP.Forms.Statistics
{
    public partial class  StatisticsSamplePulseMaskControl : StatisticsSampleParamsControl
    {
        #region Member variables

        /// <summary>
        /// Same device as given to the base constructor, held under the pulse mask interface.
        /// </summary>
        IStatisticsSamplePulseMask device = null;
        /// <summary>
        /// Requested mask time in tenths of a microsecond, as last read or successfully sent.
        /// </summary>
        protected UInt16 currentReqMaskTime = 0;

        #endregion


        #region Constructors

        public StatisticsSamplePulseMaskControl()
        {
            InitializeComponent();
        }

        public StatisticsSamplePulseMaskControl(IStatisticsSamplePulseMask _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        #endregion


        #region Current Values Routines

        public override void Read()
        {
            ReadSampleParams();
            ReadPulseMaskParams();
        }

        protected virtual void ReadSampleParams()
        {
            readFlag = true;
            // An up-down is updated only when its getter returns 0; a failed read leaves the shown
            // value as it was.
            if (device.GetStatisticsSampleRate(ref currentSampleRate) == 0)
                SampleRateNumUpDown.Value = currentSampleRate;

            if (device.GetStatisticsSampleCount(ref currentSampleCount) == 0)
                SampleCountNumUpDown.Value = currentSampleCount;
            readFlag = false;
        }

        protected virtual void ReadPulseMaskParams()
        {
            readFlag = true;
            // Tenths to microseconds, e.g. 125 becomes 12.5.
            if (device.GetRequestedStatisticsPulseMaskTime(ref currentReqMaskTime) == 0)
                RequestedPulseMaskNumUpDown.Value = (Decimal)currentReqMaskTime / 10;

            // A separate local keeps the actual value out of currentReqMaskTime, which holds the
            // requested value.
            UInt16 tempCurrentReqMaskTime = 0;
            if (device.GetActualStatisticsPulseMaskTime(ref tempCurrentReqMaskTime) == 0)
                ActualPulseMaskTextBox.Text = ((Decimal)tempCurrentReqMaskTime / 10).ToString("0.0");
            readFlag = false;
        }

        #endregion


        #region Event Handlers
        protected override void SendButton_Click(object sender, EventArgs e)
        {
            // Acquistion parameters
            base.SendButton_Click(sender, e);
            
            // pulse mask time
            UInt16 tempCurrentReqMaskTime = (UInt16)(RequestedPulseMaskNumUpDown.Value * 10);
            if (currentReqMaskTime != tempCurrentReqMaskTime)
            {
                // On success the cache is updated and the bold edit marker is cleared. The actual
                // time is read back even if the write failed.
                if (device.SetStatisticsPulseMaskTime(tempCurrentReqMaskTime) == 0)
                {
                    currentReqMaskTime = tempCurrentReqMaskTime;
                    RequestedPulseMaskNumUpDown.Font = new Font(RequestedPulseMaskNumUpDown.Font, FontStyle.Regular);
                }
                if (device.GetActualStatisticsPulseMaskTime(ref tempCurrentReqMaskTime) == 0)
                {
                    ActualPulseMaskTextBox.Text = ((Decimal)tempCurrentReqMaskTime / 10).ToString("0.0");
                }
            }
        }//send button click
        
        protected virtual void RequestedPulseMaskNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks an edit not yet sent: against a cache of 125, the value 12.5 is regular
            // and 12.6 is bold.
            if (RequestedPulseMaskNumUpDown.Value * 10 != (Decimal)currentReqMaskTime)
            {
                RequestedPulseMaskNumUpDown.Font = new Font(RequestedPulseMaskNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                RequestedPulseMaskNumUpDown.Font = new Font(RequestedPulseMaskNumUpDown.Font, FontStyle.Regular);
            }
        }

        #endregion
        

    }//class StatisticsSamplePulseMaskControl
}//namespace VFP.Forms.Statistics
