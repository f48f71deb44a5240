/*
 * Shows the device's operating frequency as a bar on a meter scaled in kHz and as a number in MHz.
 * The constructor sizes the meter from the device limits. Each UpdateControl reads the frequency
 * in Hz from the snapshot entry picked by State. ShowFrequency then runs on the UI thread, clamps
 * the value onto the meter and formats the text.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// Readout of the operating frequency as a meter and a value in MHz. The State property picks
    /// which snapshot reading is shown: 0 the State0 one, any other value the general one.
    /// </summary>
    public class FrequencyReadoutSingleDualPulsingControl : UserControl, ITimedUpdateControl
    {
        private IFrequencyReadoutSingleDualPulsing device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox MainGroupBox;
        protected AELabel OperatingFrequencyLabel;
        protected AEPanelMeter FrequencyPanelMeter;
        protected AELabel MHzLabel;
        protected AELabel FrequencyLabel;

        public int State { get; set; } = -1;

        public FrequencyReadoutSingleDualPulsingControl()
        {
            InitializeComponent();
        }

        public FrequencyReadoutSingleDualPulsingControl(IFrequencyReadoutSingleDualPulsing _device)
        {
            InitializeComponent();
            device = _device;
            SetBounds();
        }

        /// <summary>
        /// The meter runs over the device frequency range in kHz.
        /// </summary>
        protected virtual void SetBounds()
        {
            // Integer division drops the remainder: a limit of 13,560,999 Hz gives 13560 kHz.
            FrequencyPanelMeter.Maximum = (int)(device.MaxFrequency / 1000);
            FrequencyPanelMeter.Minimum = (int)(device.MinFrequency / 1000);
        }

        /// <summary>
        /// The snapshot frequency is in Hz; it is shown in MHz with three decimals. Nothing is
        /// updated when the value was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            byte[] data;
            if (!device.GetSnapshotValue(State == 0 ? SnapshotVars.State0Frequency : SnapshotVars.Frequency, out data))
            {
                return;
            }
            // The first four bytes are read as an unsigned integer in the machine's byte order;
            // fewer than four bytes throws.
            uint frequency = BitConverter.ToUInt32(data, 0);
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ShowFrequency(frequency)));
                return;
            }
            ShowFrequency(frequency);
        }

        protected virtual void ShowFrequency(uint frequency)
        {
            int kiloHertz = (int)(frequency / 1000);
            // Clamping keeps the value inside the meter range, so a reading outside the device
            // limits sets the bar at the nearer end.
            FrequencyPanelMeter.Value = Math.Max(FrequencyPanelMeter.Minimum, Math.Min(kiloHertz, FrequencyPanelMeter.Maximum));
            // For example, 13,560,000 Hz gives 13560 on the meter and "13.560" here in a culture
            // that uses a dot; N3 also inserts the culture's group separator from 1000 MHz up.
            FrequencyLabel.Text = string.Format("{0:N3}", frequency / 1000000.0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MHzLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyPanelMeter = new VFP.Forms.BaseControls.AEPanelMeter();
            this.OperatingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.FrequencyLabel);
            this.MainGroupBox.Controls.Add(this.MHzLabel);
            this.MainGroupBox.Controls.Add(this.FrequencyPanelMeter);
            this.MainGroupBox.Controls.Add(this.OperatingFrequencyLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(1);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 59);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyLabel.BackColor = System.Drawing.Color.White;
            this.FrequencyLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(240, 24);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(72, 23);
            this.FrequencyLabel.TabIndex = 58;
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MHzLabel
            // 
            this.MHzLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MHzLabel.AutoSize = true;
            this.MHzLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MHzLabel.Location = new System.Drawing.Point(318, 25);
            this.MHzLabel.Name = "MHzLabel";
            this.MHzLabel.Size = new System.Drawing.Size(40, 18);
            this.MHzLabel.TabIndex = 3;
            this.MHzLabel.Text = "MHz";
            // 
            // FrequencyPanelMeter
            // 
            this.FrequencyPanelMeter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyPanelMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FrequencyPanelMeter.Location = new System.Drawing.Point(7, 25);
            this.FrequencyPanelMeter.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyPanelMeter.Name = "FrequencyPanelMeter";
            this.FrequencyPanelMeter.Size = new System.Drawing.Size(230, 25);
            this.FrequencyPanelMeter.TabIndex = 1;
            // 
            // OperatingFrequencyLabel
            // 
            this.OperatingFrequencyLabel.AutoSize = true;
            this.OperatingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OperatingFrequencyLabel.Location = new System.Drawing.Point(4, 2);
            this.OperatingFrequencyLabel.Name = "OperatingFrequencyLabel";
            this.OperatingFrequencyLabel.Size = new System.Drawing.Size(145, 18);
            this.OperatingFrequencyLabel.TabIndex = 0;
            this.OperatingFrequencyLabel.Text = "Operating Frequency";
            // 
            // FrequencyReadoutSingleDualPulsingControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "FrequencyReadoutSingleDualPulsingControl";
            this.Size = new System.Drawing.Size(370, 59);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
