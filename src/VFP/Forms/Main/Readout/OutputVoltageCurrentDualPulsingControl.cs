/*
 * Shows an output voltage and current from device snapshot values, in two right-aligned boxes with
 * fixed unit captions. UpdateControl can be called from any thread and passes the work to Read on
 * the UI thread. Read picks the State0 or general snapshot variables by State and formats each
 * float the device returns. Read needs the device, which only the second constructor sets.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// Readout of the output voltage and current of the last snapshot.
    /// </summary>
    public class OutputVoltageCurrentDualPulsingControl : UserControl, ITimedUpdateControl
    {
        /// <summary>
        /// Source of the snapshot values; stays null when the parameterless constructor is used.
        /// </summary>
        private IOutputVoltageCurrentDualPulsingControl device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox MainGroupBox;
        protected AELabel VoltageLabel;
        protected AELabel VoltageValueLabel;
        protected AELabel VoltageUnitLabel;
        protected AELabel CurrentLabel;
        protected AELabel CurrentValueLabel;
        protected AELabel CurrentUnitLabel;

        /// <summary>
        /// 0 shows the State0 readings, any other value the general ones.
        /// </summary>
        public int State { get; set; } = -1;

        public OutputVoltageCurrentDualPulsingControl()
        {
            InitializeComponent();
        }

        public OutputVoltageCurrentDualPulsingControl(IOutputVoltageCurrentDualPulsingControl _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// A value stays as it is when it was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues Read on the thread that owns the control and returns without
                // waiting, so the labels are only changed on that thread.
                BeginInvoke((MethodInvoker)(() => Read()));
                return;
            }
            Read();
        }

        protected virtual void Read()
        {
            byte[] data;
            // With State left at its default of -1, the general OutputVoltage variable is read.
            if (device.GetSnapshotValue(State == 0 ? SnapshotVars.State0OutputVoltage : SnapshotVars.OutputVoltage, out data))
            {
                // Four bytes at offset 0 are read as a float in machine byte order and shown with
                // one decimal, so 230.26 shows as "230.3".
                VoltageValueLabel.Text = BitConverter.ToSingle(data, 0).ToString("F1");
            }
            if (device.GetSnapshotValue(State == 0 ? SnapshotVars.State0OutputCurrent : SnapshotVars.OutputCurrent, out data))
            {
                // Current keeps two decimals, so 1.5 shows as "1.50".
                CurrentValueLabel.Text = BitConverter.ToSingle(data, 0).ToString("F2");
            }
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
            this.VoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.VoltageValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.VoltageUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.VoltageLabel);
            this.MainGroupBox.Controls.Add(this.VoltageValueLabel);
            this.MainGroupBox.Controls.Add(this.VoltageUnitLabel);
            this.MainGroupBox.Controls.Add(this.CurrentLabel);
            this.MainGroupBox.Controls.Add(this.CurrentValueLabel);
            this.MainGroupBox.Controls.Add(this.CurrentUnitLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(370, 74);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // VoltageLabel
            // 
            this.VoltageLabel.AutoSize = true;
            this.VoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoltageLabel.Location = new System.Drawing.Point(5, 11);
            this.VoltageLabel.Name = "VoltageLabel";
            this.VoltageLabel.Text = "Output Voltage";
            // 
            // VoltageValueLabel
            // 
            this.VoltageValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VoltageValueLabel.BackColor = System.Drawing.Color.White;
            this.VoltageValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VoltageValueLabel.Location = new System.Drawing.Point(240, 8);
            this.VoltageValueLabel.Name = "VoltageValueLabel";
            this.VoltageValueLabel.Size = new System.Drawing.Size(72, 23);
            this.VoltageValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VoltageUnitLabel
            // 
            this.VoltageUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VoltageUnitLabel.AutoSize = true;
            this.VoltageUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoltageUnitLabel.Location = new System.Drawing.Point(318, 11);
            this.VoltageUnitLabel.Name = "VoltageUnitLabel";
            this.VoltageUnitLabel.Text = "Volts";
            // 
            // CurrentLabel
            // 
            this.CurrentLabel.AutoSize = true;
            this.CurrentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentLabel.Location = new System.Drawing.Point(5, 41);
            this.CurrentLabel.Name = "CurrentLabel";
            this.CurrentLabel.Text = "Output Current";
            // 
            // CurrentValueLabel
            // 
            this.CurrentValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentValueLabel.BackColor = System.Drawing.Color.White;
            this.CurrentValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CurrentValueLabel.Location = new System.Drawing.Point(240, 38);
            this.CurrentValueLabel.Name = "CurrentValueLabel";
            this.CurrentValueLabel.Size = new System.Drawing.Size(72, 23);
            this.CurrentValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CurrentUnitLabel
            // 
            this.CurrentUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentUnitLabel.AutoSize = true;
            this.CurrentUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentUnitLabel.Location = new System.Drawing.Point(318, 41);
            this.CurrentUnitLabel.Name = "CurrentUnitLabel";
            this.CurrentUnitLabel.Text = "Amps";
            // 
            // OutputVoltageCurrentDualPulsingControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "OutputVoltageCurrentDualPulsingControl";
            this.Size = new System.Drawing.Size(370, 74);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
