/*
 * Reads and writes two independent 16-bit device settings, a pulsing sample count and a time
 * window, through a pair of numeric boxes. Read fetches each value into its cached field and shows
 * it only if that getter returns 0. Send writes each box only when it differs from its cache, and
 * updates the cache when the setter returns 0. Each box turns bold while it differs from its cache
 * and goes back to regular once they match again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VFP.Forms.Statistics
{
    public partial class StatisticsPulsingSampleTimeWindowControl : UserControl, IStatisticsControl
    {
        /// <summary>
        /// Set only by the second constructor, and Read and SendButton_Click both call through it.
        /// </summary>
        private IStatisticsPulsingSampleTimeWindow device;

        protected UInt16 currentSampleCount;
        protected UInt16 currentTimeWindow;

        protected bool readFlag { get; set; }
        protected bool sendFlag { get; set; }



        public StatisticsPulsingSampleTimeWindowControl()
            : base()
        {
            InitializeComponent();
        }
        public StatisticsPulsingSampleTimeWindowControl(IStatisticsPulsingSampleTimeWindow _device)
        {
            device = _device;
            InitializeComponent();
        }

        public virtual void Read()
        {
            this.readFlag = true;

            // Each getter is tried on its own, so a failure on the sample count still lets the
            // time window be read.
            if (this.device.GetStatisticsPulseFreqDutySampleCount(ref this.currentSampleCount) == 0)
            {
                // The cache is filled through the ref before Value is set, so the ValueChanged
                // handler finds them equal and leaves the font regular.
                this.PulsingSampleCountNumUpDown.Value = this.currentSampleCount;
            }

            if (this.device.GetStatisticsTimeWindow(ref this.currentTimeWindow) == 0)
            {
                this.TimeWindowNumUpDown.Value = this.currentTimeWindow;
            }

            readFlag = false;
        }


        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // The && skips the setter when nothing changed, so an unchanged value causes no device
            // call. A nonzero result leaves both the cache and the bold font as they were.
            if ((UInt16)this.currentSampleCount != (UInt16)this.PulsingSampleCountNumUpDown.Value && this.device.SetStatisticsPulseFreqDutySampleCount((UInt16)this.PulsingSampleCountNumUpDown.Value) == 0)
            {
                this.currentSampleCount = (UInt16)this.PulsingSampleCountNumUpDown.Value;
                this.PulsingSampleCountNumUpDown.Font = new Font(this.PulsingSampleCountNumUpDown.Font, FontStyle.Regular);
            }

            if ((UInt16)this.currentTimeWindow != (UInt16)this.TimeWindowNumUpDown.Value && this.device.SetStatisticsTimeWindow((UInt16)this.TimeWindowNumUpDown.Value) == 0)
            {
                this.currentTimeWindow = (UInt16)this.TimeWindowNumUpDown.Value;
                this.TimeWindowNumUpDown.Font = new Font(this.TimeWindowNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void TimeWindowNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Example: with a cached 300, typing 301 bolds the box and typing 300 again makes it
            // regular.
            if (this.TimeWindowNumUpDown.Value != (UInt16)currentTimeWindow)
            {
                this.TimeWindowNumUpDown.Font = new Font(this.TimeWindowNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.TimeWindowNumUpDown.Font = new Font(this.TimeWindowNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void PulsingSampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.PulsingSampleCountNumUpDown.Value != (UInt16)currentSampleCount)
            {
                this.PulsingSampleCountNumUpDown.Font = new Font(this.PulsingSampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.PulsingSampleCountNumUpDown.Font = new Font(this.PulsingSampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }
    }
}
