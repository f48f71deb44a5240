/*
 * Reads the RF control board's ADC data from an injected device over the SPI bus and shows twelve
 * raw byte values in read-only text boxes. InitializeComponent builds the layout first, and the
 * one-argument constructor then keeps the device. Read fetches a byte array by reference, accepts
 * it only when the status is zero and at least twelve bytes came back, and writes each byte's
 * decimal text into the box that matches its position. Dispose releases the components container
 * before base disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Technical page showing the RF control board's twelve ADC bytes, each as an unscaled number.
    /// </summary>
    public class RFControlADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set only by the one-argument constructor, and Read calls through it on every refresh.
        /// </summary>
        private IRFControlADC device;

        // UI controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the control and parent of every label and box, so resizing the page
        /// resizes the group while the top-right anchored boxes stay against its right edge.
        /// </summary>
        protected Forms.BaseControls.AEGroupBox RFControlADCGroupBox;
        /// <summary>
        /// Shown beside TenVLabel and filled from byte 0 by Read.
        /// </summary>
        protected Forms.BaseControls.AETextBox TenFiveVTextBox;
        protected Forms.BaseControls.AELabel Temp7Label;
        protected Forms.BaseControls.AETextBox Temp7TextBox;
        protected Forms.BaseControls.AELabel Temp6Label;
        protected Forms.BaseControls.AETextBox Temp6TextBox;
        protected Forms.BaseControls.AELabel Temp5Label;
        protected Forms.BaseControls.AETextBox Temp5TextBox;
        protected Forms.BaseControls.AELabel Temp4Label;
        protected Forms.BaseControls.AETextBox Temp4TextBox;
        protected Forms.BaseControls.AELabel Temp3Label;
        protected Forms.BaseControls.AETextBox Temp3TextBox;
        protected Forms.BaseControls.AELabel Temp2Label;
        protected Forms.BaseControls.AETextBox Temp2TextBox;
        protected Forms.BaseControls.AELabel Temp1Label;
        protected Forms.BaseControls.AETextBox Temp1TextBox;
        protected Forms.BaseControls.AELabel TenVLabel;
        protected Forms.BaseControls.AELabel SnubberCurrentLabel;
        protected Forms.BaseControls.AETextBox SnubberCurrentTextBox;
        protected Forms.BaseControls.AELabel SnubberCurrent16Label;
        protected Forms.BaseControls.AETextBox SnubberCurrent16TextBox;
        protected Forms.BaseControls.AELabel SnubberVoltageLabel;
        protected Forms.BaseControls.AETextBox SnubberVoltageTextBox;
        protected Forms.BaseControls.AELabel Temp8Label;
        protected Forms.BaseControls.AETextBox Temp8TextBox;

        /// <summary>
        ///     Initializes a new instance of this page without a device.
        /// </summary>
        public RFControlADCControl()
        {
            // Leaves device null, but Read dereferences it, so pages that call Read need the other
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        ///     Initializes a new instance of this control with a device.
        /// </summary>
        public RFControlADCControl(IRFControlADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Each call does one SPI fetch and overwrites all twelve boxes or none; because it sets
        /// control Text, it must run on the thread that created the control.
        /// </summary>
        public virtual void Read()
        {
            // Starts empty so a success status with no data fails the length check and the
            // previous text stays.
            Byte[] spiData = new Byte[0];

            // Get the SPI bus data.
            if( ((device.GetSPIRFControlADCData(ref spiData)) == 0) && (spiData.Length >= 12) )
            {
                // The byte position sets the box: 0 supply, 1 to 8 Temp 1 to 8, 9 snubber voltage,
                // 10 snubber current 16x, 11 snubber current. Each box shows 0 to 255. A non-zero
                // status or fewer than 12 bytes leaves every box unchanged, and bytes past 11 are
                // ignored.
                TenFiveVTextBox.Text = spiData[0].ToString();
                // For example, spiData[1] = 0xC8 shows "200" in Temp 1, with no padding or units.
                Temp1TextBox.Text = spiData[1].ToString();
                Temp2TextBox.Text = spiData[2].ToString();
                Temp3TextBox.Text = spiData[3].ToString();
                Temp4TextBox.Text = spiData[4].ToString();
                Temp5TextBox.Text = spiData[5].ToString();
                Temp6TextBox.Text = spiData[6].ToString();
                Temp7TextBox.Text = spiData[7].ToString();
                Temp8TextBox.Text = spiData[8].ToString();
                SnubberVoltageTextBox.Text = spiData[9].ToString();
                SnubberCurrent16TextBox.Text = spiData[10].ToString();
                SnubberCurrentTextBox.Text = spiData[11].ToString();
            }
        }

        /// <summary>
        /// components is never assigned in this class, so the check skips to base.Dispose, which
        /// disposes the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out twelve label and box rows 26 pixels apart, with boxes at y = 19 + 26n up to 305
        /// and labels one pixel lower. Layout stays suspended while the children are added and
        /// resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.RFControlADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SnubberCurrentLabel = new VFP.Forms.BaseControls.AELabel();
            this.SnubberCurrentTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SnubberCurrent16Label = new VFP.Forms.BaseControls.AELabel();
            this.SnubberCurrent16TextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SnubberVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.SnubberVoltageTextBox = new VFP.Forms.BaseControls.AETextBox();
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
            this.TenVLabel = new VFP.Forms.BaseControls.AELabel();
            this.TenFiveVTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.RFControlADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RFControlADCGroupBox
            // 
            this.RFControlADCGroupBox.Controls.Add(this.SnubberCurrentLabel);
            this.RFControlADCGroupBox.Controls.Add(this.SnubberCurrentTextBox);
            this.RFControlADCGroupBox.Controls.Add(this.SnubberCurrent16Label);
            this.RFControlADCGroupBox.Controls.Add(this.SnubberCurrent16TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.SnubberVoltageLabel);
            this.RFControlADCGroupBox.Controls.Add(this.SnubberVoltageTextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp8Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp8TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp7Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp7TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp6Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp6TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp5Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp5TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp4Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp4TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp3Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp3TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp2Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp2TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.Temp1Label);
            this.RFControlADCGroupBox.Controls.Add(this.Temp1TextBox);
            this.RFControlADCGroupBox.Controls.Add(this.TenVLabel);
            this.RFControlADCGroupBox.Controls.Add(this.TenFiveVTextBox);
            this.RFControlADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RFControlADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RFControlADCGroupBox.Name = "RFControlADCGroupBox";
            this.RFControlADCGroupBox.Size = new System.Drawing.Size(220, 330);
            this.RFControlADCGroupBox.TabIndex = 0;
            this.RFControlADCGroupBox.TabStop = false;
            this.RFControlADCGroupBox.Text = "RF Control ADC";
            // 
            // SnubberCurrentLabel
            // 
            this.SnubberCurrentLabel.AutoSize = true;
            this.SnubberCurrentLabel.Location = new System.Drawing.Point(15, 306);
            this.SnubberCurrentLabel.Name = "SnubberCurrentLabel";
            this.SnubberCurrentLabel.Size = new System.Drawing.Size(84, 13);
            this.SnubberCurrentLabel.TabIndex = 24;
            this.SnubberCurrentLabel.Text = "Snubber Current";
            // 
            // SnubberCurrentTextBox
            // 
            this.SnubberCurrentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SnubberCurrentTextBox.BackColor = System.Drawing.Color.Linen;
            this.SnubberCurrentTextBox.Location = new System.Drawing.Point(160, 305);
            this.SnubberCurrentTextBox.MonitorModeDependent = false;
            this.SnubberCurrentTextBox.Name = "SnubberCurrentTextBox";
            this.SnubberCurrentTextBox.ReadOnly = true;
            this.SnubberCurrentTextBox.Size = new System.Drawing.Size(54, 20);
            this.SnubberCurrentTextBox.TabIndex = 23;
            // 
            // SnubberCurrent16Label
            // 
            this.SnubberCurrent16Label.AutoSize = true;
            this.SnubberCurrent16Label.Location = new System.Drawing.Point(15, 280);
            this.SnubberCurrent16Label.Name = "SnubberCurrent16Label";
            this.SnubberCurrent16Label.Size = new System.Drawing.Size(104, 13);
            this.SnubberCurrent16Label.TabIndex = 22;
            this.SnubberCurrent16Label.Text = "Snubber Current 16x";
            // 
            // SnubberCurrent16TextBox
            // 
            this.SnubberCurrent16TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SnubberCurrent16TextBox.BackColor = System.Drawing.Color.Linen;
            this.SnubberCurrent16TextBox.Location = new System.Drawing.Point(160, 279);
            this.SnubberCurrent16TextBox.MonitorModeDependent = false;
            this.SnubberCurrent16TextBox.Name = "SnubberCurrent16TextBox";
            this.SnubberCurrent16TextBox.ReadOnly = true;
            this.SnubberCurrent16TextBox.Size = new System.Drawing.Size(54, 20);
            this.SnubberCurrent16TextBox.TabIndex = 21;
            // 
            // SnubberVoltageLabel
            // 
            this.SnubberVoltageLabel.AutoSize = true;
            this.SnubberVoltageLabel.Location = new System.Drawing.Point(15, 254);
            this.SnubberVoltageLabel.Name = "SnubberVoltageLabel";
            this.SnubberVoltageLabel.Size = new System.Drawing.Size(86, 13);
            this.SnubberVoltageLabel.TabIndex = 20;
            this.SnubberVoltageLabel.Text = "Snubber Voltage";
            // 
            // SnubberVoltageTextBox
            // 
            this.SnubberVoltageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SnubberVoltageTextBox.BackColor = System.Drawing.Color.Linen;
            this.SnubberVoltageTextBox.Location = new System.Drawing.Point(160, 253);
            this.SnubberVoltageTextBox.MonitorModeDependent = false;
            this.SnubberVoltageTextBox.Name = "SnubberVoltageTextBox";
            this.SnubberVoltageTextBox.ReadOnly = true;
            this.SnubberVoltageTextBox.Size = new System.Drawing.Size(54, 20);
            this.SnubberVoltageTextBox.TabIndex = 19;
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
            // TenVLabel
            // 
            this.TenVLabel.AutoSize = true;
            this.TenVLabel.Location = new System.Drawing.Point(15, 20);
            this.TenVLabel.Name = "TenVLabel";
            this.TenVLabel.Size = new System.Drawing.Size(26, 13);
            this.TenVLabel.TabIndex = 2;
            this.TenVLabel.Text = "10V";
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
            // RFControlADCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RFControlADCGroupBox);
            this.Name = "RFControlADCControl";
            this.Size = new System.Drawing.Size(220, 330);
            this.RFControlADCGroupBox.ResumeLayout(false);
            this.RFControlADCGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
