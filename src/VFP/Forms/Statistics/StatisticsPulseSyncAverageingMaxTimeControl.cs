/*
 * Reads one pulse-synchronized averaging setting from a device and writes it back, showing it
 * scaled by ten in a numeric box. Read fetches the raw count into currentSampleCount and displays
 * the count times 10. Send divides the box value by ten, writes it only when it differs from that
 * cached count, and caches it on success. The box turns bold while its scaled-down value differs
 * from the cache.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Statistics
{
    public partial class StatisticsPulseSyncAverageingMaxTimeControl : UserControl, IStatisticsControl
    {
        /// <summary>
        /// Set only by the second constructor, and Read and SendButton_Click both call through it.
        /// </summary>
        private IStatisticsPulseSyncAveragingMaxTime device;

        protected UInt16 currentSampleCount;
        protected UInt16 currentTimeWindow;

        protected bool readFlag { get; set; }
        protected bool sendFlag { get; set; }



        public StatisticsPulseSyncAverageingMaxTimeControl()
            : base()
        {
            InitializeComponent();
        }
        public StatisticsPulseSyncAverageingMaxTimeControl(IStatisticsPulseSyncAveragingMaxTime _device)
        {
            device = _device;
            InitializeComponent();
        }

        public virtual void Read()
        {
            this.readFlag = true;

            // The ref call fills currentSampleCount before Value is assigned, so the ValueChanged
            // that assignment raises finds a match and keeps the font regular.
            if (this.device.GetPulseSynchronizedAveragingMaxTime(ref this.currentSampleCount) == 0)
            {
                // The largest count, 65535, gives 655350, which is exactly the designer Maximum.
                this.AveragingMaxTimeNumUpDown.Value = this.currentSampleCount * 10;
            }

            this.readFlag = false;
        }


        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            // The cast truncates, so a box value of 125 becomes 12.5 and then 12.
            UInt16 tempUint16 = (UInt16)(AveragingMaxTimeNumUpDown.Value / 10);

            if ((UInt16)this.currentSampleCount != tempUint16 && this.device.SetPulseSynchronizedAveragingMaxTime(tempUint16) == 0)
            {
                this.currentSampleCount = ((UInt16)tempUint16);
                this.AveragingMaxTimeNumUpDown.Font = new Font(this.AveragingMaxTimeNumUpDown.Font, FontStyle.Regular);
            }
        }

        protected virtual void AveragingMaxTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            UInt16 tempUint16 = (UInt16)(AveragingMaxTimeNumUpDown.Value / 10);

            // The comparison uses the truncated value, so 125 against a cached 12 stays regular.
            if (currentSampleCount != tempUint16)
            {
                this.AveragingMaxTimeNumUpDown.Font = new Font(this.AveragingMaxTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.AveragingMaxTimeNumUpDown.Font = new Font(this.AveragingMaxTimeNumUpDown.Font, FontStyle.Regular);
            }
        }

        
        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }
    }
}
