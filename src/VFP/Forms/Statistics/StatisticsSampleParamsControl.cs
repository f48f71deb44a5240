/*
 * Reads and writes a device's statistics sample rate and sample count through two numeric boxes.
 * Read stores each value in its cached field and shows it only when the getter returns 0. Send
 * writes each box only when it differs from its cache, and updates the cache when the setter
 * returns 0. The sample rate is sent only while its box is enabled. Each box is bold while it
 * differs from its cache.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VFP.Forms.Statistics
{
    public partial class StatisticsSampleParamsControl : UserControl, IStatisticsControl
    {
        /// <summary>
        /// Set only by the second constructor, and Read and SendButton_Click both call through it.
        /// </summary>
        private IStatisticsSampleParams device;

        protected UInt16 currentSampleRate;
        protected UInt16 currentSampleCount;

        protected bool readFlag { get; set; }
        protected bool sendFlag { get; set; }



        public StatisticsSampleParamsControl()
            : base()
        {
            InitializeComponent();
        }
        public StatisticsSampleParamsControl(IStatisticsSampleParams _device)
        {
            device = _device;
            InitializeComponent();
        }

        public virtual void Read()
        {
            this.readFlag = true;

            if (this.device.GetStatisticsSampleRate(ref this.currentSampleRate) == 0)
            {
                // The ref fills the cache before this assignment, so the ValueChanged it raises
                // sees a match and sets a regular font.
                this.SampleRateNumUpDown.Value = this.currentSampleRate;
            }

            if (this.device.GetStatisticsSampleCount(ref this.currentSampleCount) == 0)
            {
                this.SampleCountNumUpDown.Value = this.currentSampleCount;
            }

            readFlag = false;
        }


        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // Enabled is checked before the setter, so a disabled rate box never reaches the
            // device. Example: with a cached 100 and a disabled box showing 200, nothing is sent
            // and the box stays bold.
            if ((UInt16)this.currentSampleRate != (UInt16)this.SampleRateNumUpDown.Value && this.SampleRateNumUpDown.Enabled && this.device.SetStatisticsSampleRate((UInt16)this.SampleRateNumUpDown.Value) == 0)
            {
                this.currentSampleRate = (UInt16)this.SampleRateNumUpDown.Value;
                this.SampleRateNumUpDown.Font = new Font(this.SampleRateNumUpDown.Font, FontStyle.Regular);
            }

            // The count is sent independently of the rate, so a failed or skipped rate write does
            // not stop it.
            if ((UInt16)this.currentSampleCount != (UInt16)this.SampleCountNumUpDown.Value && this.device.SetStatisticsSampleCount((UInt16)this.SampleCountNumUpDown.Value) == 0)
            {
                this.currentSampleCount = (UInt16)this.SampleCountNumUpDown.Value;
                this.SampleCountNumUpDown.Font = new Font(this.SampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void SampleRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The decimal box value is compared with the cache. With a cached 50, a value of 51
            // turns bold and 50 turns regular.
            if (this.SampleRateNumUpDown.Value != (UInt16)currentSampleRate)
            {
                this.SampleRateNumUpDown.Font = new Font(this.SampleRateNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.SampleRateNumUpDown.Font = new Font(this.SampleRateNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void SampleCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.SampleCountNumUpDown.Value != (UInt16)currentSampleCount)
            {
                this.SampleCountNumUpDown.Font = new Font(this.SampleCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.SampleCountNumUpDown.Font = new Font(this.SampleCountNumUpDown.Font, FontStyle.Regular);
            }
        }
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }
    }
}
