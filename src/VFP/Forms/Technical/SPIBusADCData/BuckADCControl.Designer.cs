using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.SPIBusADCData
{
    partial class BuckADCControl
    {
        private System.ComponentModel.IContainer components;

        protected AEGroupBox BuckADCGroupBox;
        protected AETextBox BuckCurrentCalcTextBox;
        protected AELabel TenVLabel;
        protected AETextBox TenVTextBox;
        protected AELabel Temp6Label;
        protected AETextBox Temp6TextBox;
        protected AELabel Temp5Label;
        protected AETextBox Temp5TextBox;
        protected AELabel Temp4Label;
        protected AETextBox Temp4TextBox;
        protected AELabel Temp3Label;
        protected AETextBox Temp3TextBox;
        protected AELabel Temp2Label;
        protected AETextBox Temp2TextBox;
        protected AELabel Temp1Label;
        protected AETextBox Temp1TextBox;
        protected AELabel BuckCurrentCalcLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BuckADCGroupBox = new AEGroupBox();
            this.TenVLabel = new AELabel();
            this.TenVTextBox = new AETextBox();
            this.Temp6Label = new AELabel();
            this.Temp6TextBox = new AETextBox();
            this.Temp5Label = new AELabel();
            this.Temp5TextBox = new AETextBox();
            this.Temp4Label = new AELabel();
            this.Temp4TextBox = new AETextBox();
            this.Temp3Label = new AELabel();
            this.Temp3TextBox = new AETextBox();
            this.Temp2Label = new AELabel();
            this.Temp2TextBox = new AETextBox();
            this.Temp1Label = new AELabel();
            this.Temp1TextBox = new AETextBox();
            this.BuckCurrentCalcLabel = new AELabel();
            this.BuckCurrentCalcTextBox = new AETextBox();
            this.BuckADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BuckADCGroupBox
            // 
            this.BuckADCGroupBox.Controls.Add(this.TenVLabel);
            this.BuckADCGroupBox.Controls.Add(this.TenVTextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp6Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp6TextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp5Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp5TextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp4Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp4TextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp3Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp3TextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp2Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp2TextBox);
            this.BuckADCGroupBox.Controls.Add(this.Temp1Label);
            this.BuckADCGroupBox.Controls.Add(this.Temp1TextBox);
            this.BuckADCGroupBox.Controls.Add(this.BuckCurrentCalcLabel);
            this.BuckADCGroupBox.Controls.Add(this.BuckCurrentCalcTextBox);
            this.BuckADCGroupBox.Dock = DockStyle.Fill;
            this.BuckADCGroupBox.Location = new Point(0, 0);
            this.BuckADCGroupBox.Name = "BuckADCGroupBox";
            this.BuckADCGroupBox.Size = new Size(220, 230);
            this.BuckADCGroupBox.TabIndex = 0;
            this.BuckADCGroupBox.TabStop = false;
            this.BuckADCGroupBox.Text = "Buck ADC";
            // 
            // TenVLabel
            // 
            this.TenVLabel.AutoSize = true;
            this.TenVLabel.Location = new Point(15, 202);
            this.TenVLabel.Name = "TenVLabel";
            this.TenVLabel.Size = new Size(26, 13);
            this.TenVLabel.TabIndex = 16;
            this.TenVLabel.Text = "10V";
            // 
            // TenVTextBox
            // 
            this.TenVTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TenVTextBox.BackColor = Color.Linen;
            this.TenVTextBox.Location = new Point(160, 201);
            this.TenVTextBox.MonitorModeDependent = false;
            this.TenVTextBox.Name = "TenVTextBox";
            this.TenVTextBox.ReadOnly = true;
            this.TenVTextBox.Size = new Size(54, 20);
            this.TenVTextBox.TabIndex = 15;
            // 
            // Temp6Label
            // 
            this.Temp6Label.AutoSize = true;
            this.Temp6Label.Location = new Point(15, 176);
            this.Temp6Label.Name = "Temp6Label";
            this.Temp6Label.Size = new Size(43, 13);
            this.Temp6Label.TabIndex = 14;
            this.Temp6Label.Text = "Temp 6";
            // 
            // Temp6TextBox
            // 
            this.Temp6TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp6TextBox.BackColor = Color.Linen;
            this.Temp6TextBox.Location = new Point(160, 175);
            this.Temp6TextBox.MonitorModeDependent = false;
            this.Temp6TextBox.Name = "Temp6TextBox";
            this.Temp6TextBox.ReadOnly = true;
            this.Temp6TextBox.Size = new Size(54, 20);
            this.Temp6TextBox.TabIndex = 13;
            // 
            // Temp5Label
            // 
            this.Temp5Label.AutoSize = true;
            this.Temp5Label.Location = new Point(15, 150);
            this.Temp5Label.Name = "Temp5Label";
            this.Temp5Label.Size = new Size(43, 13);
            this.Temp5Label.TabIndex = 12;
            this.Temp5Label.Text = "Temp 5";
            // 
            // Temp5TextBox
            // 
            this.Temp5TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp5TextBox.BackColor = Color.Linen;
            this.Temp5TextBox.Location = new Point(160, 149);
            this.Temp5TextBox.MonitorModeDependent = false;
            this.Temp5TextBox.Name = "Temp5TextBox";
            this.Temp5TextBox.ReadOnly = true;
            this.Temp5TextBox.Size = new Size(54, 20);
            this.Temp5TextBox.TabIndex = 11;
            // 
            // Temp4Label
            // 
            this.Temp4Label.AutoSize = true;
            this.Temp4Label.Location = new Point(15, 124);
            this.Temp4Label.Name = "Temp4Label";
            this.Temp4Label.Size = new Size(43, 13);
            this.Temp4Label.TabIndex = 10;
            this.Temp4Label.Text = "Temp 4";
            // 
            // Temp4TextBox
            // 
            this.Temp4TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp4TextBox.BackColor = Color.Linen;
            this.Temp4TextBox.Location = new Point(160, 123);
            this.Temp4TextBox.MonitorModeDependent = false;
            this.Temp4TextBox.Name = "Temp4TextBox";
            this.Temp4TextBox.ReadOnly = true;
            this.Temp4TextBox.Size = new Size(54, 20);
            this.Temp4TextBox.TabIndex = 9;
            // 
            // Temp3Label
            // 
            this.Temp3Label.AutoSize = true;
            this.Temp3Label.Location = new Point(15, 98);
            this.Temp3Label.Name = "Temp3Label";
            this.Temp3Label.Size = new Size(43, 13);
            this.Temp3Label.TabIndex = 8;
            this.Temp3Label.Text = "Temp 3";
            // 
            // Temp3TextBox
            // 
            this.Temp3TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp3TextBox.BackColor = Color.Linen;
            this.Temp3TextBox.Location = new Point(160, 97);
            this.Temp3TextBox.MonitorModeDependent = false;
            this.Temp3TextBox.Name = "Temp3TextBox";
            this.Temp3TextBox.ReadOnly = true;
            this.Temp3TextBox.Size = new Size(54, 20);
            this.Temp3TextBox.TabIndex = 7;
            // 
            // Temp2Label
            // 
            this.Temp2Label.AutoSize = true;
            this.Temp2Label.Location = new Point(15, 72);
            this.Temp2Label.Name = "Temp2Label";
            this.Temp2Label.Size = new Size(43, 13);
            this.Temp2Label.TabIndex = 6;
            this.Temp2Label.Text = "Temp 2";
            // 
            // Temp2TextBox
            // 
            this.Temp2TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp2TextBox.BackColor = Color.Linen;
            this.Temp2TextBox.Location = new Point(160, 71);
            this.Temp2TextBox.MonitorModeDependent = false;
            this.Temp2TextBox.Name = "Temp2TextBox";
            this.Temp2TextBox.ReadOnly = true;
            this.Temp2TextBox.Size = new Size(54, 20);
            this.Temp2TextBox.TabIndex = 5;
            // 
            // Temp1Label
            // 
            this.Temp1Label.AutoSize = true;
            this.Temp1Label.Location = new Point(15, 46);
            this.Temp1Label.Name = "Temp1Label";
            this.Temp1Label.Size = new Size(43, 13);
            this.Temp1Label.TabIndex = 4;
            this.Temp1Label.Text = "Temp 1";
            // 
            // Temp1TextBox
            // 
            this.Temp1TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Temp1TextBox.BackColor = Color.Linen;
            this.Temp1TextBox.Location = new Point(160, 45);
            this.Temp1TextBox.MonitorModeDependent = false;
            this.Temp1TextBox.Name = "Temp1TextBox";
            this.Temp1TextBox.ReadOnly = true;
            this.Temp1TextBox.Size = new Size(54, 20);
            this.Temp1TextBox.TabIndex = 3;
            // 
            // BuckCurrentCalcLabel
            // 
            this.BuckCurrentCalcLabel.AutoSize = true;
            this.BuckCurrentCalcLabel.Location = new Point(15, 20);
            this.BuckCurrentCalcLabel.Name = "BuckCurrentCalcLabel";
            this.BuckCurrentCalcLabel.Size = new Size(93, 13);
            this.BuckCurrentCalcLabel.TabIndex = 2;
            this.BuckCurrentCalcLabel.Text = "Buck Current Calc";
            // 
            // BuckCurrentCalcTextBox
            // 
            this.BuckCurrentCalcTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BuckCurrentCalcTextBox.BackColor = Color.Linen;
            this.BuckCurrentCalcTextBox.Location = new Point(160, 19);
            this.BuckCurrentCalcTextBox.MonitorModeDependent = false;
            this.BuckCurrentCalcTextBox.Name = "BuckCurrentCalcTextBox";
            this.BuckCurrentCalcTextBox.ReadOnly = true;
            this.BuckCurrentCalcTextBox.Size = new Size(54, 20);
            this.BuckCurrentCalcTextBox.TabIndex = 1;
            // 
            // BuckADCControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.BuckADCGroupBox);
            this.Name = "BuckADCControl";
            this.Size = new Size(220, 230);
            this.BuckADCGroupBox.ResumeLayout(false);
            this.BuckADCGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
