using System.Drawing;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
    partial class PulseMeasurementDelaysMLPControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MeasurementDelaysGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.InflectionPointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.InflectionPointLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaximumDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MinimumDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.MeasurementDelaysGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InflectionPointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumDelayNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MeasurementDelaysGroupBox
            // 
            this.MeasurementDelaysGroupBox.BorderWidth = 1F;
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayLabel);
            this.MeasurementDelaysGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeasurementDelaysGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MeasurementDelaysGroupBox.Name = "MeasurementDelaysGroupBox";
            this.MeasurementDelaysGroupBox.Size = new System.Drawing.Size(318, 96);
            this.MeasurementDelaysGroupBox.TabIndex = 1;
            this.MeasurementDelaysGroupBox.TabStop = false;
            this.MeasurementDelaysGroupBox.Text = "Measurement Delays";
            // 
            // InflectionPointNumUpDown
            // 
            this.InflectionPointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InflectionPointNumUpDown.Location = new System.Drawing.Point(192, 70);
            this.InflectionPointNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.InflectionPointNumUpDown.MonitorModeDependent = true;
            this.InflectionPointNumUpDown.Name = "InflectionPointNumUpDown";
            this.InflectionPointNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.InflectionPointNumUpDown.TabIndex = 6;
            this.InflectionPointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InflectionPointNumUpDown.ValueChanged += new System.EventHandler(this.InflectionPointNumUpDown_ValueChanged);
            // 
            // InflectionPointLabel
            // 
            this.InflectionPointLabel.AutoSize = true;
            this.InflectionPointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.InflectionPointLabel.Location = new System.Drawing.Point(15, 72);
            this.InflectionPointLabel.Name = "InflectionPointLabel";
            this.InflectionPointLabel.Size = new System.Drawing.Size(92, 13);
            this.InflectionPointLabel.TabIndex = 5;
            this.InflectionPointLabel.Text = "Inflection Point (μ)";
            // 
            // MaximumDelayNumUpDown
            // 
            this.MaximumDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumDelayNumUpDown.Location = new System.Drawing.Point(192, 44);
            this.MaximumDelayNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaximumDelayNumUpDown.MonitorModeDependent = true;
            this.MaximumDelayNumUpDown.Name = "MaximumDelayNumUpDown";
            this.MaximumDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MaximumDelayNumUpDown.TabIndex = 4;
            this.MaximumDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaximumDelayNumUpDown.ValueChanged += new System.EventHandler(this.MaximumNumUpDown_ValueChanged);
            // 
            // MaximumDelayLabel
            // 
            this.MaximumDelayLabel.AutoSize = true;
            this.MaximumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MaximumDelayLabel.Location = new System.Drawing.Point(15, 46);
            this.MaximumDelayLabel.Name = "MaximumDelayLabel";
            this.MaximumDelayLabel.Size = new System.Drawing.Size(96, 13);
            this.MaximumDelayLabel.TabIndex = 3;
            this.MaximumDelayLabel.Text = "Maximum Delay (μ)";
            // 
            // MinimumDelayNumUpDown
            // 
            this.MinimumDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumDelayNumUpDown.Location = new System.Drawing.Point(192, 18);
            this.MinimumDelayNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MinimumDelayNumUpDown.MonitorModeDependent = true;
            this.MinimumDelayNumUpDown.Name = "MinimumDelayNumUpDown";
            this.MinimumDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.MinimumDelayNumUpDown.TabIndex = 2;
            this.MinimumDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MinimumDelayNumUpDown.ValueChanged += new System.EventHandler(this.MinimumNumUpDown_ValueChanged);
            // 
            // MinimumDelayLabel
            // 
            this.MinimumDelayLabel.AutoSize = true;
            this.MinimumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MinimumDelayLabel.Location = new System.Drawing.Point(15, 20);
            this.MinimumDelayLabel.Name = "MinimumDelayLabel";
            this.MinimumDelayLabel.Size = new System.Drawing.Size(93, 13);
            this.MinimumDelayLabel.TabIndex = 1;
            this.MinimumDelayLabel.Text = "Minimum Delay (μ)";
            // 
            // PulseMeasurementDelaysControl
            // 
            this.Controls.Add(this.MeasurementDelaysGroupBox);
            this.Name = "PulseMeasurementDelaysControl";
            this.Size = new System.Drawing.Size(318, 96);
            this.MeasurementDelaysGroupBox.ResumeLayout(false);
            this.MeasurementDelaysGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InflectionPointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumDelayNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox MeasurementDelaysGroupBox;
        protected AENumericUpDown MaximumDelayNumUpDown;
        protected AELabel MaximumDelayLabel;
        protected AENumericUpDown MinimumDelayNumUpDown;
        protected AELabel MinimumDelayLabel;
        protected AENumericUpDown InflectionPointNumUpDown;
        protected AELabel InflectionPointLabel;
    }
}
