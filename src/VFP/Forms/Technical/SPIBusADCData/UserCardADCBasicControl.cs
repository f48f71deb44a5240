/*
 * Asks an injected device for the user card's SPI ADC bytes and shows two unsigned 16-bit values
 * in read-only boxes. InitializeComponent lays out two label and box rows, and the one-argument
 * constructor keeps the device that Read uses. Read updates both boxes together or neither.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Technical page showing the user card's setpoint and DC bias as two 16-bit ADC counts.
    /// </summary>
    public class UserCardADCBasicControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Null after the parameterless constructor, and Read dereferences it without a check.
        /// </summary>
        private IUserCardADC device;

        // UI controls
        private System.ComponentModel.IContainer components;
        protected Forms.BaseControls.AEGroupBox UserCardADCGroupBox;
        protected Forms.BaseControls.AETextBox SetpointTextBox;
        protected Forms.BaseControls.AELabel DCBiasLabel;
        protected Forms.BaseControls.AETextBox DCBiasTextBox;
        protected Forms.BaseControls.AELabel SetpointLabel;

        /// <summary>
        ///     Initializes a new instance of this page without a device.
        /// </summary>
        public UserCardADCBasicControl()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Initializes a new instance of this control with a device.
        /// </summary>
        public UserCardADCBasicControl(IUserCardADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// ToUInt16 reads two bytes at the given offset, so the minimum length of 4 keeps offset 2
        /// in range, and bytes after index 3 are ignored.
        /// </summary>
        public virtual void Read()
        {
            // Starts empty so a success status with no data fails the length check and the boxes
            // keep their text.
            Byte[] spiData = new Byte[0];

            // Get the SPI bus data.
            if( ((device.GetSPIUserCardADCData(ref spiData)) == 0) && (spiData.Length >= 4) )
            {
                // Bytes 0-1 are the setpoint and 2-3 the DC bias, read in the host's byte order
                // (little-endian on x86/x64). For example, bytes 0x10, 0x27 show 10000.
                SetpointTextBox.Text = BitConverter.ToUInt16(spiData, 0).ToString();
                // Shows 0 to 65535, so bytes 0xFF, 0xFF give 65535.
                DCBiasTextBox.Text = BitConverter.ToUInt16(spiData, 2).ToString();
            }
        }

        /// <summary>
        /// components is never assigned here, so only base disposal runs.
        /// </summary>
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
            this.UserCardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.UserCardADCGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserCardADCGroupBox
            // 
            this.UserCardADCGroupBox.Controls.Add(this.DCBiasLabel);
            this.UserCardADCGroupBox.Controls.Add(this.DCBiasTextBox);
            this.UserCardADCGroupBox.Controls.Add(this.SetpointLabel);
            this.UserCardADCGroupBox.Controls.Add(this.SetpointTextBox);
            this.UserCardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardADCGroupBox.Name = "UserCardADCGroupBox";
            this.UserCardADCGroupBox.Size = new System.Drawing.Size(220, 74);
            this.UserCardADCGroupBox.TabIndex = 0;
            this.UserCardADCGroupBox.TabStop = false;
            this.UserCardADCGroupBox.Text = "User Card ADC";
            // 
            // DCBiasLabel
            // 
            this.DCBiasLabel.AutoSize = true;
            this.DCBiasLabel.Location = new System.Drawing.Point(15, 46);
            this.DCBiasLabel.Name = "DCBiasLabel";
            this.DCBiasLabel.Size = new System.Drawing.Size(45, 13);
            this.DCBiasLabel.TabIndex = 4;
            this.DCBiasLabel.Text = "DC Bias";
            // 
            // DCBiasTextBox
            // 
            this.DCBiasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCBiasTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCBiasTextBox.Location = new System.Drawing.Point(160, 45);
            this.DCBiasTextBox.MonitorModeDependent = false;
            this.DCBiasTextBox.Name = "DCBiasTextBox";
            this.DCBiasTextBox.ReadOnly = true;
            this.DCBiasTextBox.Size = new System.Drawing.Size(54, 20);
            this.DCBiasTextBox.TabIndex = 3;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Location = new System.Drawing.Point(15, 20);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.SetpointLabel.TabIndex = 2;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointTextBox.BackColor = System.Drawing.Color.Linen;
            this.SetpointTextBox.Location = new System.Drawing.Point(160, 19);
            this.SetpointTextBox.MonitorModeDependent = false;
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.ReadOnly = true;
            this.SetpointTextBox.Size = new System.Drawing.Size(54, 20);
            this.SetpointTextBox.TabIndex = 1;
            // 
            // UserCardADCBasicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.UserCardADCGroupBox);
            this.Name = "UserCardADCBasicControl";
            this.Size = new System.Drawing.Size(220, 74);
            this.UserCardADCGroupBox.ResumeLayout(false);
            this.UserCardADCGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
