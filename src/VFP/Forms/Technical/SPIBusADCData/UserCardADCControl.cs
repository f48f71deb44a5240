/*
 * Fetches one buffer of converter data from a device and shows four 16-bit values from it in
 * read-only boxes labelled Setpoint, DC Bias, Channel 2/3 and Reserved. Nothing in this control
 * calls Read, so the values change only when other code calls it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Shows four 16-bit readings from the user card converter. Read needs a device, so only the
    /// constructor that takes one gives a working page.
    /// </summary>
    public class UserCardADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Read calls it without a null check.
        /// </summary>
        private IUserCardADC device = null;

        private IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox UserCardADCGroupBox;

        protected VFP.Forms.BaseControls.AETextBox SetpointTextBox;

        protected VFP.Forms.BaseControls.AELabel ReservedLabel;

        protected VFP.Forms.BaseControls.AETextBox ReservedTextBox;

        protected VFP.Forms.BaseControls.AELabel Channel23Label;

        protected VFP.Forms.BaseControls.AETextBox Channel23TextBox;

        protected VFP.Forms.BaseControls.AELabel DCBiasLabel;

        protected VFP.Forms.BaseControls.AETextBox DCBiasTextBox;

        protected VFP.Forms.BaseControls.AELabel SetpointLabel;

        public UserCardADCControl()
        {
            InitializeComponent();
        }

        public UserCardADCControl(IUserCardADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// Virtual, so a derived control can replace how the buffer is fetched or shown.
        /// </summary>
        public virtual void Read()
        {
            // Starts empty and is passed by reference for the device call to fill. Any bytes past
            // the eighth are ignored.
            byte[] buffer = new byte[0];
            // Zero means the call succeeded. Four 16-bit values need at least 8 bytes, so a failed
            // or short read leaves the boxes showing their previous values.
            if (device.GetSPIUserCardADCData(ref buffer) == 0 && buffer.Length >= 8)
            {
                // Each value is two bytes at offsets 0, 2, 4 and 6, in machine byte order. For
                // example, bytes 0x10 0x27 at offset 0 show as 10000.
                SetpointTextBox.Text = BitConverter.ToUInt16(buffer, 0).ToString();
                DCBiasTextBox.Text = BitConverter.ToUInt16(buffer, 2).ToString();
                Channel23TextBox.Text = BitConverter.ToUInt16(buffer, 4).ToString();
                ReservedTextBox.Text = BitConverter.ToUInt16(buffer, 6).ToString();
            }
        }

        /// <summary>
        /// Releases the component container only when disposing is true, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four pairs of a label and a read-only box in a group box that fills the control.
        /// No event handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            UserCardADCGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            ReservedLabel = new VFP.Forms.BaseControls.AELabel();
            ReservedTextBox = new VFP.Forms.BaseControls.AETextBox();
            Channel23Label = new VFP.Forms.BaseControls.AELabel();
            Channel23TextBox = new VFP.Forms.BaseControls.AETextBox();
            DCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            DCBiasTextBox = new VFP.Forms.BaseControls.AETextBox();
            SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            SetpointTextBox = new VFP.Forms.BaseControls.AETextBox();
            UserCardADCGroupBox.SuspendLayout();
            base.SuspendLayout();
            UserCardADCGroupBox.Controls.Add(ReservedLabel);
            UserCardADCGroupBox.Controls.Add(ReservedTextBox);
            UserCardADCGroupBox.Controls.Add(Channel23Label);
            UserCardADCGroupBox.Controls.Add(Channel23TextBox);
            UserCardADCGroupBox.Controls.Add(DCBiasLabel);
            UserCardADCGroupBox.Controls.Add(DCBiasTextBox);
            UserCardADCGroupBox.Controls.Add(SetpointLabel);
            UserCardADCGroupBox.Controls.Add(SetpointTextBox);
            UserCardADCGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            UserCardADCGroupBox.Location = new System.Drawing.Point(0, 0);
            UserCardADCGroupBox.Name = "UserCardADCGroupBox";
            UserCardADCGroupBox.Size = new System.Drawing.Size(220, 121);
            UserCardADCGroupBox.TabIndex = 0;
            UserCardADCGroupBox.TabStop = false;
            UserCardADCGroupBox.Text = "User Card ADC";
            ReservedLabel.AutoSize = true;
            ReservedLabel.Location = new System.Drawing.Point(15, 98);
            ReservedLabel.Name = "ReservedLabel";
            ReservedLabel.Size = new System.Drawing.Size(53, 13);
            ReservedLabel.TabIndex = 8;
            ReservedLabel.Text = "Reserved";
            ReservedTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ReservedTextBox.BackColor = System.Drawing.Color.Linen;
            ReservedTextBox.Location = new System.Drawing.Point(160, 97);
            ReservedTextBox.MonitorModeDependent = false;
            ReservedTextBox.Name = "ReservedTextBox";
            ReservedTextBox.ReadOnly = true;
            ReservedTextBox.Size = new System.Drawing.Size(54, 20);
            ReservedTextBox.TabIndex = 7;
            Channel23Label.AutoSize = true;
            Channel23Label.Location = new System.Drawing.Point(15, 72);
            Channel23Label.Name = "Channel23Label";
            Channel23Label.Size = new System.Drawing.Size(66, 13);
            Channel23Label.TabIndex = 6;
            Channel23Label.Text = "Channel 2/3";
            Channel23TextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Channel23TextBox.BackColor = System.Drawing.Color.Linen;
            Channel23TextBox.Location = new System.Drawing.Point(160, 71);
            Channel23TextBox.MonitorModeDependent = false;
            Channel23TextBox.Name = "Channel23TextBox";
            Channel23TextBox.ReadOnly = true;
            Channel23TextBox.Size = new System.Drawing.Size(54, 20);
            Channel23TextBox.TabIndex = 5;
            DCBiasLabel.AutoSize = true;
            DCBiasLabel.Location = new System.Drawing.Point(15, 46);
            DCBiasLabel.Name = "DCBiasLabel";
            DCBiasLabel.Size = new System.Drawing.Size(45, 13);
            DCBiasLabel.TabIndex = 4;
            DCBiasLabel.Text = "DC Bias";
            DCBiasTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            DCBiasTextBox.BackColor = System.Drawing.Color.Linen;
            DCBiasTextBox.Location = new System.Drawing.Point(160, 45);
            DCBiasTextBox.MonitorModeDependent = false;
            DCBiasTextBox.Name = "DCBiasTextBox";
            DCBiasTextBox.ReadOnly = true;
            DCBiasTextBox.Size = new System.Drawing.Size(54, 20);
            DCBiasTextBox.TabIndex = 3;
            SetpointLabel.AutoSize = true;
            SetpointLabel.Location = new System.Drawing.Point(15, 20);
            SetpointLabel.Name = "SetpointLabel";
            SetpointLabel.Size = new System.Drawing.Size(46, 13);
            SetpointLabel.TabIndex = 2;
            SetpointLabel.Text = "Setpoint";
            SetpointTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            SetpointTextBox.BackColor = System.Drawing.Color.Linen;
            SetpointTextBox.Location = new System.Drawing.Point(160, 19);
            SetpointTextBox.MonitorModeDependent = false;
            SetpointTextBox.Name = "SetpointTextBox";
            SetpointTextBox.ReadOnly = true;
            SetpointTextBox.Size = new System.Drawing.Size(54, 20);
            SetpointTextBox.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Controls.Add(UserCardADCGroupBox);
            base.Name = "UserCardADCControl";
            base.Size = new System.Drawing.Size(220, 121);
            UserCardADCGroupBox.ResumeLayout(false);
            UserCardADCGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
