/*
 * Displays six device temperatures (DC coldplate, RF coldplate, heated, ambient, coldplate and
 * combiner) in read-only text boxes, with a header label above the value column. Read queries each
 * one in turn from the device given to the constructor and writes each reading whose call returns
 * zero. Unlike the RF control panel, this control does not implement the timed-update interface,
 * so values change only when Read is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public class ThermistorDCRFColdplateHeatedAmbientCombinerControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Queried by Read; it stays null when the parameterless constructor is used.
        /// </summary>
        IThermistorDCRFColdplateHeatedAmbientCombiner device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox ThermistorGroupBox;
        protected AETextBox ColdplateTextBox;
        protected AETextBox AmbientTextBox;
        protected AETextBox HeatedTextBox;
        protected AETextBox RFColdplateTextBox;
        protected AETextBox DCColdplateTextBox;
        protected AELabel InverterOneLabel;
        protected AELabel ColdplateLabel;
        protected AELabel AmbientThermistorLabel;
        protected AELabel HeatedThermistorLabel;
        protected AELabel RFColdPlateThermistorLabel;
        protected AELabel DCColdPlateThermistorLabel;
        protected AETextBox CombinerTextBox;
        protected AELabel CombinerLabel;

        public ThermistorDCRFColdplateHeatedAmbientCombinerControl()
        {
            InitializeComponent();
        }

        public ThermistorDCRFColdplateHeatedAmbientCombinerControl(IThermistorDCRFColdplateHeatedAmbientCombiner _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Each reading is a short in tenths of a degree, so -45 shows as -4.5. The shared temp
        /// variable is overwritten by each call. A nonzero return skips only that box, which keeps
        /// its earlier text, and the later reads still run.
        /// </summary>
        public virtual void Read()
        {
            short temp = 0;
            if (device.GetDCColdplateThermistorTemperature(ref temp) == 0)
            {
                DCColdplateTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetRFColdplateThermistorTemperature(ref temp) == 0)
            {
                RFColdplateTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetHeatedThermistorTemperature(ref temp) == 0)
            {
                HeatedTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetAmbientThermistorTemperature(ref temp) == 0)
            {
                AmbientTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetColdplateTemperature(ref temp) == 0)
            {
                ColdplateTextBox.Text = ((decimal)temp / 10).ToString();
            }
            if (device.GetCombinerThermistorTemperature(ref temp) == 0)
            {
                CombinerTextBox.Text = ((decimal)temp / 10).ToString();
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Value boxes sit at x 194 in rows 26 pixels apart, from y 32 down to 164, level with
        /// their labels on the left.
        /// </summary>
        private void InitializeComponent()
        {
            this.ThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AmbientTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.HeatedTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCColdplateTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.InverterOneLabel = new VFP.Forms.BaseControls.AELabel();
            this.ColdplateLabel = new VFP.Forms.BaseControls.AELabel();
            this.AmbientThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.HeatedThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.RFColdPlateThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCColdPlateThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.CombinerTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.CombinerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorGroupBox
            // 
            this.ThermistorGroupBox.BorderWidth = 1F;
            this.ThermistorGroupBox.Controls.Add(this.CombinerTextBox);
            this.ThermistorGroupBox.Controls.Add(this.CombinerLabel);
            this.ThermistorGroupBox.Controls.Add(this.ColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.AmbientTextBox);
            this.ThermistorGroupBox.Controls.Add(this.HeatedTextBox);
            this.ThermistorGroupBox.Controls.Add(this.RFColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.DCColdplateTextBox);
            this.ThermistorGroupBox.Controls.Add(this.InverterOneLabel);
            this.ThermistorGroupBox.Controls.Add(this.ColdplateLabel);
            this.ThermistorGroupBox.Controls.Add(this.AmbientThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.HeatedThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.RFColdPlateThermistorLabel);
            this.ThermistorGroupBox.Controls.Add(this.DCColdPlateThermistorLabel);
            this.ThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThermistorGroupBox.Name = "ThermistorGroupBox";
            this.ThermistorGroupBox.Size = new System.Drawing.Size(300, 194);
            this.ThermistorGroupBox.TabIndex = 0;
            this.ThermistorGroupBox.TabStop = false;
            this.ThermistorGroupBox.Text = "Temperatures (°C)";
            // 
            // ColdplateTextBox
            // 
            this.ColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.ColdplateTextBox.Location = new System.Drawing.Point(194, 136);
            this.ColdplateTextBox.MonitorModeDependent = false;
            this.ColdplateTextBox.Name = "ColdplateTextBox";
            this.ColdplateTextBox.ReadOnly = true;
            this.ColdplateTextBox.Size = new System.Drawing.Size(100, 22);
            this.ColdplateTextBox.TabIndex = 10;
            // 
            // AmbientTextBox
            // 
            this.AmbientTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmbientTextBox.BackColor = System.Drawing.Color.Linen;
            this.AmbientTextBox.Location = new System.Drawing.Point(194, 110);
            this.AmbientTextBox.MonitorModeDependent = false;
            this.AmbientTextBox.Name = "AmbientTextBox";
            this.AmbientTextBox.ReadOnly = true;
            this.AmbientTextBox.Size = new System.Drawing.Size(100, 22);
            this.AmbientTextBox.TabIndex = 9;
            // 
            // HeatedTextBox
            // 
            this.HeatedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeatedTextBox.BackColor = System.Drawing.Color.Linen;
            this.HeatedTextBox.Location = new System.Drawing.Point(194, 84);
            this.HeatedTextBox.MonitorModeDependent = false;
            this.HeatedTextBox.Name = "HeatedTextBox";
            this.HeatedTextBox.ReadOnly = true;
            this.HeatedTextBox.Size = new System.Drawing.Size(100, 22);
            this.HeatedTextBox.TabIndex = 8;
            // 
            // RFColdplateTextBox
            // 
            this.RFColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.RFColdplateTextBox.Location = new System.Drawing.Point(194, 58);
            this.RFColdplateTextBox.MonitorModeDependent = false;
            this.RFColdplateTextBox.Name = "RFColdplateTextBox";
            this.RFColdplateTextBox.ReadOnly = true;
            this.RFColdplateTextBox.Size = new System.Drawing.Size(100, 22);
            this.RFColdplateTextBox.TabIndex = 7;
            // 
            // DCColdplateTextBox
            // 
            this.DCColdplateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCColdplateTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCColdplateTextBox.Location = new System.Drawing.Point(194, 32);
            this.DCColdplateTextBox.MonitorModeDependent = false;
            this.DCColdplateTextBox.Name = "DCColdplateTextBox";
            this.DCColdplateTextBox.ReadOnly = true;
            this.DCColdplateTextBox.Size = new System.Drawing.Size(100, 22);
            this.DCColdplateTextBox.TabIndex = 6;
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InverterOneLabel.AutoSize = true;
            this.InverterOneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InverterOneLabel.Location = new System.Drawing.Point(216, 16);
            this.InverterOneLabel.Name = "InverterOneLabel";
            this.InverterOneLabel.Size = new System.Drawing.Size(68, 17);
            this.InverterOneLabel.TabIndex = 5;
            this.InverterOneLabel.Text = "Inverter 1";
            // 
            // ColdplateLabel
            // 
            this.ColdplateLabel.AutoSize = true;
            this.ColdplateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ColdplateLabel.Location = new System.Drawing.Point(6, 139);
            this.ColdplateLabel.Name = "ColdplateLabel";
            this.ColdplateLabel.Size = new System.Drawing.Size(67, 17);
            this.ColdplateLabel.TabIndex = 4;
            this.ColdplateLabel.Text = "Coldplate";
            // 
            // AmbientThermistorLabel
            // 
            this.AmbientThermistorLabel.AutoSize = true;
            this.AmbientThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AmbientThermistorLabel.Location = new System.Drawing.Point(5, 113);
            this.AmbientThermistorLabel.Name = "AmbientThermistorLabel";
            this.AmbientThermistorLabel.Size = new System.Drawing.Size(126, 17);
            this.AmbientThermistorLabel.TabIndex = 3;
            this.AmbientThermistorLabel.Text = "Ambient thermistor";
            // 
            // HeatedThermistorLabel
            // 
            this.HeatedThermistorLabel.AutoSize = true;
            this.HeatedThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HeatedThermistorLabel.Location = new System.Drawing.Point(6, 87);
            this.HeatedThermistorLabel.Name = "HeatedThermistorLabel";
            this.HeatedThermistorLabel.Size = new System.Drawing.Size(121, 17);
            this.HeatedThermistorLabel.TabIndex = 2;
            this.HeatedThermistorLabel.Text = "Heated thermistor";
            // 
            // RFColdPlateThermistorLabel
            // 
            this.RFColdPlateThermistorLabel.AutoSize = true;
            this.RFColdPlateThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RFColdPlateThermistorLabel.Location = new System.Drawing.Point(5, 61);
            this.RFColdPlateThermistorLabel.Name = "RFColdPlateThermistorLabel";
            this.RFColdPlateThermistorLabel.Size = new System.Drawing.Size(154, 17);
            this.RFColdPlateThermistorLabel.TabIndex = 1;
            this.RFColdPlateThermistorLabel.Text = "RF coldplate thermistor";
            // 
            // DCColdPlateThermistorLabel
            // 
            this.DCColdPlateThermistorLabel.AutoSize = true;
            this.DCColdPlateThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCColdPlateThermistorLabel.Location = new System.Drawing.Point(5, 35);
            this.DCColdPlateThermistorLabel.Name = "DCColdPlateThermistorLabel";
            this.DCColdPlateThermistorLabel.Size = new System.Drawing.Size(155, 17);
            this.DCColdPlateThermistorLabel.TabIndex = 0;
            this.DCColdPlateThermistorLabel.Text = "DC coldplate thermistor";
            // 
            // CombinerTextBox
            // 
            this.CombinerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CombinerTextBox.BackColor = System.Drawing.Color.Linen;
            this.CombinerTextBox.Location = new System.Drawing.Point(194, 164);
            this.CombinerTextBox.MonitorModeDependent = false;
            this.CombinerTextBox.Name = "CombinerTextBox";
            this.CombinerTextBox.ReadOnly = true;
            this.CombinerTextBox.Size = new System.Drawing.Size(100, 22);
            this.CombinerTextBox.TabIndex = 12;
            // 
            // CombinerLabel
            // 
            this.CombinerLabel.AutoSize = true;
            this.CombinerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CombinerLabel.Location = new System.Drawing.Point(6, 167);
            this.CombinerLabel.Name = "CombinerLabel";
            this.CombinerLabel.Size = new System.Drawing.Size(68, 17);
            this.CombinerLabel.TabIndex = 11;
            this.CombinerLabel.Text = "Combiner";
            // 
            // ThermistorDCRFColdplateHeatedAmbientCombinerControl
            // 
            this.Controls.Add(this.ThermistorGroupBox);
            this.Name = "ThermistorDCRFColdplateHeatedAmbientCombinerControl";
            this.Size = new System.Drawing.Size(300, 194);
            this.ThermistorGroupBox.ResumeLayout(false);
            this.ThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
