/*
 * Reads and writes one 32-bit value at a 32-bit address typed as hex, splitting the address into
 * its upper 16 bits and a 16-bit offset for the device calls. CheckFields parses both text boxes
 * into setBaseAddress and setData on each edit. It enables the buttons only for addresses whose
 * top three bits are 010 or 100. Read and Send update currentAddress and currentDataValue only
 * when the device returns 0, and CheckFields bolds the buttons while the entered values differ
 * from those.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Technical;

namespace VFP.Forms.Technical.DMA
{
    public class ZynqFPGARegisterSectionControl : UserControl, ITechnicalPageControl
    {
        private IZynqRegisterSection device;
        /// <summary>
        /// currentAddress and currentDataValue are the last values the device confirmed;
        /// setBaseAddress and setData come from the text boxes.
        /// </summary>
        protected uint currentAddress;
        protected uint currentDataValue;
        protected uint setBaseAddress;
        protected uint setData;
        private IContainer components;
        protected AEGroupBox RegisterEditorGroupBox;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AELabel DataValueLabel;
        protected AELabel AddressOffsetLabel;
        protected AETextBox DataValueTextBox;
        protected AELabel ZyncFPGARegisterLabel;
        protected AETextBox ZyncPSRegisterTextBox;

        public ZynqFPGARegisterSectionControl()
        {
            this.InitializeComponent();
            // Parses the default texts at once, since their handlers are attached after the text
            // is set; with currentAddress still 0, the valid default 0x40000000 leaves both
            // buttons bold.
            this.CheckFields();
        }

        public ZynqFPGARegisterSectionControl(IZynqRegisterSection _device)
            : this()
        {
            this.device = _device;
        }

        public virtual void Read()
        {
            if (this.device == null)
                return;
            // The mask keeps the upper 16 bits as the address and the cast keeps the lower 16 as
            // the offset, e.g. 0x40001234 gives 0x40000000 and 0x1234.
            uint _address = this.setBaseAddress & 4294901760U;
            ushort _offset = (ushort)((uint)this.setBaseAddress & (uint)ushort.MaxValue);
            if ((int)this.device.GetMemoryAddressValue(_address, _offset, ref this.currentDataValue) != 0)
                return;
            this.currentAddress = this.setBaseAddress;
            this.setData = this.currentDataValue;
            // Shows eight uppercase hex digits; a changed text runs CheckFields through
            // TextChanged.
            this.DataValueTextBox.Text = string.Format("0x{0:X8}", (object)(uint)this.currentDataValue);
        }

        public virtual void Send()
        {
            uint _address = this.setBaseAddress & 4294901760U;
            ushort _offset = (ushort)((uint)this.setBaseAddress & (uint)ushort.MaxValue);
            // On a nonzero result nothing changes; unlike Read, no text is set here, so the fonts
            // are refreshed only by the next edit.
            if ((int)this.device.SetMemoryAddressValue(_address, _offset, this.setData) != 0)
                return;
            this.currentAddress = this.setBaseAddress;
            this.currentDataValue = this.setData;
        }

        protected virtual void CheckFields()
        {
            bool validDataEntered;
            if (this.ZyncPSRegisterTextBox.Text.StartsWith("0x"))
            {
                validDataEntered = uint.TryParse(this.ZyncPSRegisterTextBox.Text.Substring(2), NumberStyles.HexNumber, (IFormatProvider)null, out this.setBaseAddress);
            }
            else
            {
                validDataEntered = uint.TryParse(this.ZyncPSRegisterTextBox.Text, NumberStyles.HexNumber, (IFormatProvider)null, out this.setBaseAddress);
            }
            // The mask keeps the top three bits, and only 0x40000000 or 0x80000000 pass, e.g.
            // 0x43C00000 is accepted while 0x60000000 and 0xA0000000 are rejected and turn the
            // text red.
            if (validDataEntered && ((this.setBaseAddress & 3758096384U) == 1073741824U || (this.setBaseAddress & 3758096384U) == 2147483648U))
            {
                this.SendButton.Enabled = true;
                this.ReadButton.Enabled = true;
                this.ZyncPSRegisterTextBox.ForeColor = Color.Black;
                if ((int)this.setBaseAddress != (int)this.currentAddress)
                {
                    this.ReadButton.Font = new Font(this.ReadButton.Font, FontStyle.Bold);
                    this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Bold);
                }
                else
                {
                    this.ReadButton.Font = new Font(this.ReadButton.Font, FontStyle.Regular);
                    this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Regular);
                }
            }
            else
            {
                this.SendButton.Enabled = false;
                this.ReadButton.Enabled = false;
                this.ZyncPSRegisterTextBox.ForeColor = Color.Red;
                this.ReadButton.Font = new Font(this.ReadButton.Font, FontStyle.Regular);
                this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Regular);
            }
            if (this.DataValueTextBox.Text.StartsWith("0x"))
            {
                validDataEntered = uint.TryParse(this.DataValueTextBox.Text.Substring(2), NumberStyles.HexNumber, (IFormatProvider)null, out this.setData);
            }
            else
            {
                validDataEntered = uint.TryParse(this.DataValueTextBox.Text, NumberStyles.HexNumber, (IFormatProvider)null, out this.setData);
            }
            if (validDataEntered)
            {
                this.DataValueTextBox.ForeColor = Color.Black;
                // Equal data returns early, keeping the Send font the address check chose.
                if ((int)this.setData == (int)this.currentDataValue)
                    return;
                this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Bold);
            }
            else
            {
                // Invalid data disables Send but leaves Read as the address check set it.
                this.SendButton.Enabled = false;
                this.DataValueTextBox.ForeColor = Color.Red;
            }
        }

        protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CheckFields();
        }

        protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CheckFields();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            this.Send();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        protected virtual void ZyncPSRegisterTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the address box re-runs both checks.
            this.CheckFields();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RegisterEditorGroupBox = new AEGroupBox();
            this.ZyncFPGARegisterLabel = new AELabel();
            this.ZyncPSRegisterTextBox = new AETextBox();
            this.ReadButton = new AEButton();
            this.SendButton = new AEButton();
            this.DataValueLabel = new AELabel();
            this.AddressOffsetLabel = new AELabel();
            this.DataValueTextBox = new AETextBox();
            this.RegisterEditorGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.BorderWidth = 1f;
            this.RegisterEditorGroupBox.Controls.Add((Control)this.ZyncFPGARegisterLabel);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.ZyncPSRegisterTextBox);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.DataValueTextBox);
            this.RegisterEditorGroupBox.Dock = DockStyle.Fill;
            this.RegisterEditorGroupBox.Location = new Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new Size(526, 96);
            this.RegisterEditorGroupBox.TabIndex = 1;
            this.RegisterEditorGroupBox.TabStop = false;
            this.ZyncFPGARegisterLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ZyncFPGARegisterLabel.AutoSize = true;
            this.ZyncFPGARegisterLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.ZyncFPGARegisterLabel.Location = new Point(6, 16);
            this.ZyncFPGARegisterLabel.Name = "ZyncFPGARegisterLabel";
            this.ZyncFPGARegisterLabel.Size = new Size(137, 17);
            this.ZyncFPGARegisterLabel.TabIndex = 10;
            this.ZyncFPGARegisterLabel.Text = "Zync FPGA Register";
            this.ZyncPSRegisterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ZyncPSRegisterTextBox.Location = new Point(383, 13);
            this.ZyncPSRegisterTextBox.MonitorModeDependent = true;
            this.ZyncPSRegisterTextBox.Name = "ZyncPSRegisterTextBox";
            this.ZyncPSRegisterTextBox.Size = new Size(121, 20);
            this.ZyncPSRegisterTextBox.TabIndex = 9;
            this.ZyncPSRegisterTextBox.Text = "0x40000000";
            this.ZyncPSRegisterTextBox.TextChanged += new EventHandler(this.ZyncPSRegisterTextBox_TextChanged);
            this.ReadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ReadButton.Location = new Point(348, 65);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            this.SendButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SendButton.Location = new Point(429, 65);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new Size(75, 23);
            this.SendButton.TabIndex = 7;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new EventHandler(this.SendButton_Click);
            this.DataValueLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DataValueLabel.AutoSize = true;
            this.DataValueLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.DataValueLabel.Location = new Point(236, 42);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new Size(157, 17);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "32-Bit Data Value (Hex)";
            this.AddressOffsetLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.AddressOffsetLabel.Location = new Point(236, 16);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new Size(139, 17);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "32-Bit Address (Hex)";
            this.DataValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DataValueTextBox.Location = new Point(383, 39);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new Size(121, 20);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.Text = "0x00000000";
            this.DataValueTextBox.TextChanged += new EventHandler(this.DataValueTextBox_TextChanged);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add((Control)this.RegisterEditorGroupBox);
            this.Name = "ZynqFPGARegisterSectionControl";
            this.Size = new Size(526, 96);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
