using System.ComponentModel;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.SPIBusADCData {
    partial class MainBoostADCControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.MainBoostADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.Temp11Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp11TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp10Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp10TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp9Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp9TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp8Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp8TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp7Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp7TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp6Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp6TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp5Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp5TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp4Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp4TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp3Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp3TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp2Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp2TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.Temp1Label = new VFP.Forms.BaseControls.AELabel();
            this.Temp1TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.TenFiveVLabel = new VFP.Forms.BaseControls.AELabel();
            this.TenFiveVTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.MainBoostADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainBoostADCGroupBox
            // 
            this.MainBoostADCGroupBox.Controls.Add(this.Temp11Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp11TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp10Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp10TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp9Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp9TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp8Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp8TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp7Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp7TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp6Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp6TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp5Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp5TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp4Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp4TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp3Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp3TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp2Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp2TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp1Label);
            this.MainBoostADCGroupBox.Controls.Add(this.Temp1TextBox);
            this.MainBoostADCGroupBox.Controls.Add(this.TenFiveVLabel);
            this.MainBoostADCGroupBox.Controls.Add(this.TenFiveVTextBox);
            this.MainBoostADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainBoostADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainBoostADCGroupBox.Name = "MainBoostADCGroupBox";
            this.MainBoostADCGroupBox.Size = new System.Drawing.Size(220, 330);
            this.MainBoostADCGroupBox.TabIndex = 0;
            this.MainBoostADCGroupBox.TabStop = false;
            this.MainBoostADCGroupBox.Text = "Main / Boost ADC";
            // 
            // Temp11Label
            // 
            this.Temp11Label.AutoSize = true;
            this.Temp11Label.Location = new System.Drawing.Point(15, 306);
            this.Temp11Label.Name = "Temp11Label";
            this.Temp11Label.Size = new System.Drawing.Size(49, 13);
            this.Temp11Label.TabIndex = 24;
            this.Temp11Label.Text = "Temp 11";
            // 
            // Temp11TextBox
            // 
            this.Temp11TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp11TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp11TextBox.Location = new System.Drawing.Point(160, 305);
            this.Temp11TextBox.MonitorModeDependent = false;
            this.Temp11TextBox.Name = "Temp11TextBox";
            this.Temp11TextBox.ReadOnly = true;
            this.Temp11TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp11TextBox.TabIndex = 23;
            // 
            // Temp10Label
            // 
            this.Temp10Label.AutoSize = true;
            this.Temp10Label.Location = new System.Drawing.Point(15, 280);
            this.Temp10Label.Name = "Temp10Label";
            this.Temp10Label.Size = new System.Drawing.Size(49, 13);
            this.Temp10Label.TabIndex = 22;
            this.Temp10Label.Text = "Temp 10";
            // 
            // Temp10TextBox
            // 
            this.Temp10TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp10TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp10TextBox.Location = new System.Drawing.Point(160, 279);
            this.Temp10TextBox.MonitorModeDependent = false;
            this.Temp10TextBox.Name = "Temp10TextBox";
            this.Temp10TextBox.ReadOnly = true;
            this.Temp10TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp10TextBox.TabIndex = 21;
            // 
            // Temp9Label
            // 
            this.Temp9Label.AutoSize = true;
            this.Temp9Label.Location = new System.Drawing.Point(15, 254);
            this.Temp9Label.Name = "Temp9Label";
            this.Temp9Label.Size = new System.Drawing.Size(43, 13);
            this.Temp9Label.TabIndex = 20;
            this.Temp9Label.Text = "Temp 9";
            // 
            // Temp9TextBox
            // 
            this.Temp9TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp9TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp9TextBox.Location = new System.Drawing.Point(160, 253);
            this.Temp9TextBox.MonitorModeDependent = false;
            this.Temp9TextBox.Name = "Temp9TextBox";
            this.Temp9TextBox.ReadOnly = true;
            this.Temp9TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp9TextBox.TabIndex = 19;
            // 
            // Temp8Label
            // 
            this.Temp8Label.AutoSize = true;
            this.Temp8Label.Location = new System.Drawing.Point(15, 228);
            this.Temp8Label.Name = "Temp8Label";
            this.Temp8Label.Size = new System.Drawing.Size(43, 13);
            this.Temp8Label.TabIndex = 18;
            this.Temp8Label.Text = "Temp 8";
            // 
            // Temp8TextBox
            // 
            this.Temp8TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp8TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp8TextBox.Location = new System.Drawing.Point(160, 227);
            this.Temp8TextBox.MonitorModeDependent = false;
            this.Temp8TextBox.Name = "Temp8TextBox";
            this.Temp8TextBox.ReadOnly = true;
            this.Temp8TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp8TextBox.TabIndex = 17;
            // 
            // Temp7Label
            // 
            this.Temp7Label.AutoSize = true;
            this.Temp7Label.Location = new System.Drawing.Point(15, 202);
            this.Temp7Label.Name = "Temp7Label";
            this.Temp7Label.Size = new System.Drawing.Size(43, 13);
            this.Temp7Label.TabIndex = 16;
            this.Temp7Label.Text = "Temp 7";
            // 
            // Temp7TextBox
            // 
            this.Temp7TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp7TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp7TextBox.Location = new System.Drawing.Point(160, 201);
            this.Temp7TextBox.MonitorModeDependent = false;
            this.Temp7TextBox.Name = "Temp7TextBox";
            this.Temp7TextBox.ReadOnly = true;
            this.Temp7TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp7TextBox.TabIndex = 15;
            // 
            // Temp6Label
            // 
            this.Temp6Label.AutoSize = true;
            this.Temp6Label.Location = new System.Drawing.Point(15, 176);
            this.Temp6Label.Name = "Temp6Label";
            this.Temp6Label.Size = new System.Drawing.Size(43, 13);
            this.Temp6Label.TabIndex = 14;
            this.Temp6Label.Text = "Temp 6";
            // 
            // Temp6TextBox
            // 
            this.Temp6TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp6TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp6TextBox.Location = new System.Drawing.Point(160, 175);
            this.Temp6TextBox.MonitorModeDependent = false;
            this.Temp6TextBox.Name = "Temp6TextBox";
            this.Temp6TextBox.ReadOnly = true;
            this.Temp6TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp6TextBox.TabIndex = 13;
            // 
            // Temp5Label
            // 
            this.Temp5Label.AutoSize = true;
            this.Temp5Label.Location = new System.Drawing.Point(15, 150);
            this.Temp5Label.Name = "Temp5Label";
            this.Temp5Label.Size = new System.Drawing.Size(43, 13);
            this.Temp5Label.TabIndex = 12;
            this.Temp5Label.Text = "Temp 5";
            // 
            // Temp5TextBox
            // 
            this.Temp5TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp5TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp5TextBox.Location = new System.Drawing.Point(160, 149);
            this.Temp5TextBox.MonitorModeDependent = false;
            this.Temp5TextBox.Name = "Temp5TextBox";
            this.Temp5TextBox.ReadOnly = true;
            this.Temp5TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp5TextBox.TabIndex = 11;
            // 
            // Temp4Label
            // 
            this.Temp4Label.AutoSize = true;
            this.Temp4Label.Location = new System.Drawing.Point(15, 124);
            this.Temp4Label.Name = "Temp4Label";
            this.Temp4Label.Size = new System.Drawing.Size(43, 13);
            this.Temp4Label.TabIndex = 10;
            this.Temp4Label.Text = "Temp 4";
            // 
            // Temp4TextBox
            // 
            this.Temp4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp4TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp4TextBox.Location = new System.Drawing.Point(160, 123);
            this.Temp4TextBox.MonitorModeDependent = false;
            this.Temp4TextBox.Name = "Temp4TextBox";
            this.Temp4TextBox.ReadOnly = true;
            this.Temp4TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp4TextBox.TabIndex = 9;
            // 
            // Temp3Label
            // 
            this.Temp3Label.AutoSize = true;
            this.Temp3Label.Location = new System.Drawing.Point(15, 98);
            this.Temp3Label.Name = "Temp3Label";
            this.Temp3Label.Size = new System.Drawing.Size(43, 13);
            this.Temp3Label.TabIndex = 8;
            this.Temp3Label.Text = "Temp 3";
            // 
            // Temp3TextBox
            // 
            this.Temp3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp3TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp3TextBox.Location = new System.Drawing.Point(160, 97);
            this.Temp3TextBox.MonitorModeDependent = false;
            this.Temp3TextBox.Name = "Temp3TextBox";
            this.Temp3TextBox.ReadOnly = true;
            this.Temp3TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp3TextBox.TabIndex = 7;
            // 
            // Temp2Label
            // 
            this.Temp2Label.AutoSize = true;
            this.Temp2Label.Location = new System.Drawing.Point(15, 72);
            this.Temp2Label.Name = "Temp2Label";
            this.Temp2Label.Size = new System.Drawing.Size(43, 13);
            this.Temp2Label.TabIndex = 6;
            this.Temp2Label.Text = "Temp 2";
            // 
            // Temp2TextBox
            // 
            this.Temp2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp2TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp2TextBox.Location = new System.Drawing.Point(160, 71);
            this.Temp2TextBox.MonitorModeDependent = false;
            this.Temp2TextBox.Name = "Temp2TextBox";
            this.Temp2TextBox.ReadOnly = true;
            this.Temp2TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp2TextBox.TabIndex = 5;
            // 
            // Temp1Label
            // 
            this.Temp1Label.AutoSize = true;
            this.Temp1Label.Location = new System.Drawing.Point(15, 46);
            this.Temp1Label.Name = "Temp1Label";
            this.Temp1Label.Size = new System.Drawing.Size(43, 13);
            this.Temp1Label.TabIndex = 4;
            this.Temp1Label.Text = "Temp 1";
            // 
            // Temp1TextBox
            // 
            this.Temp1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Temp1TextBox.BackColor = System.Drawing.Color.Linen;
            this.Temp1TextBox.Location = new System.Drawing.Point(160, 45);
            this.Temp1TextBox.MonitorModeDependent = false;
            this.Temp1TextBox.Name = "Temp1TextBox";
            this.Temp1TextBox.ReadOnly = true;
            this.Temp1TextBox.Size = new System.Drawing.Size(54, 20);
            this.Temp1TextBox.TabIndex = 3;
            // 
            // TenFiveVLabel
            // 
            this.TenFiveVLabel.AutoSize = true;
            this.TenFiveVLabel.Location = new System.Drawing.Point(15, 20);
            this.TenFiveVLabel.Name = "TenFiveVLabel";
            this.TenFiveVLabel.Size = new System.Drawing.Size(35, 13);
            this.TenFiveVLabel.TabIndex = 2;
            this.TenFiveVLabel.Text = "10.5V";
            // 
            // TenFiveVTextBox
            // 
            this.TenFiveVTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TenFiveVTextBox.BackColor = System.Drawing.Color.Linen;
            this.TenFiveVTextBox.Location = new System.Drawing.Point(160, 19);
            this.TenFiveVTextBox.MonitorModeDependent = false;
            this.TenFiveVTextBox.Name = "TenFiveVTextBox";
            this.TenFiveVTextBox.ReadOnly = true;
            this.TenFiveVTextBox.Size = new System.Drawing.Size(54, 20);
            this.TenFiveVTextBox.TabIndex = 1;
            // 
            // MainBoostADCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MainBoostADCGroupBox);
            this.Name = "MainBoostADCControl";
            this.Size = new System.Drawing.Size(220, 330);
            this.MainBoostADCGroupBox.ResumeLayout(false);
            this.MainBoostADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox MainBoostADCGroupBox;
        protected AETextBox TenFiveVTextBox;
        protected AELabel Temp7Label;
        protected AETextBox Temp7TextBox;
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
        protected AELabel TenFiveVLabel;
        protected AELabel Temp11Label;
        protected AETextBox Temp11TextBox;
        protected AELabel Temp10Label;
        protected AETextBox Temp10TextBox;
        protected AELabel Temp9Label;
        protected AETextBox Temp9TextBox;
        protected AELabel Temp8Label;
        protected AETextBox Temp8TextBox;
    }
}
