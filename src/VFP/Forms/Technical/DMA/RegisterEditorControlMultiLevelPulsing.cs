/*
 * Lets the user pick a register from radio buttons, a state from 0 to 255 and a 16-bit hex offset,
 * then read or write one 16-bit value through the device. SetBaseAddressOptions fills the radio
 * list from the device's LogicRegisters, and a change of register or state calls Read at once.
 * CheckFields parses both text boxes into setOffset and setData on every edit. It then enables,
 * colours and bolds the buttons by comparing those values with the last ones the device confirmed.
 * Read and Send change the current* fields only when the device call returns 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Technical;

namespace VFP.Forms.Technical.DMA
{
    public class RegisterEditorControlMultiLevelPulsing : UserControl, ITechnicalPageControl
    {
        protected IRegisterEditorMultiLevelPulsing device;
        /// <summary>
        /// Key of the checked radio button, passed as the address in every device call.
        /// </summary>
        protected uint currentAddress;
        /// <summary>
        /// currentState, currentOffset and currentDataValue hold what the last successful Read or
        /// Send confirmed; CheckFields bolds the buttons while the entered values differ from them.
        /// </summary>
        protected ushort currentOffset;
        protected int currentState;
        protected ushort currentDataValue;
        /// <summary>
        /// setData and setOffset are parsed from the text boxes by CheckFields; a failed TryParse
        /// writes 0 into them.
        /// </summary>
        protected ushort setData;
        protected ushort setOffset;
        private IContainer components;
        private AEGroupBox RegisterEditorGroupBox;
        private AEButton ReadButton;
        private AEButton SendButton;
        private AELabel DataValueLabel;
        private AELabel AddressOffsetLabel;
        private AETextBox DataValueTextBox;
        private AETextBox AddressOffsetTextBox;
        private AELabel StateSelectionLabel;
        private AEGroupBox BaseAddressGroupBox;
        protected AEFlowLayoutPanel BaseAddressFlowLayoutPanel;
        private AENumericUpDown StateSelectionNumUpDown;

        public RegisterEditorControlMultiLevelPulsing()
        {
            this.InitializeComponent();
        }

        public RegisterEditorControlMultiLevelPulsing(IRegisterEditorMultiLevelPulsing _device)
            : this()
        {
            this.device = _device;
            this.SetBaseAddressOptions();
        }

        /// <summary>
        /// Adds one radio button per register in ascending key order, storing the key in Tag as a
        /// uint for the change handler to unbox. The first button added to an empty panel is
        /// checked and becomes currentAddress; its handler is attached after Checked is set, so
        /// this setup does not trigger a Read.
        /// </summary>
        public virtual void SetBaseAddressOptions()
        {
            foreach (KeyValuePair<uint, string> logicRegister in (IEnumerable<KeyValuePair<uint, string>>)this.device.LogicRegisters.OrderBy<KeyValuePair<uint, string>, uint>((Func<KeyValuePair<uint, string>, uint>)(x => x.Key)))
            {
                AERadioButton aeRadioButton = new AERadioButton();
                aeRadioButton.Text = logicRegister.Value;
                aeRadioButton.Tag = (object)logicRegister.Key;
                this.BaseAddressFlowLayoutPanel.AddControl((Control)aeRadioButton, WidthAdjust.None);
                if (this.BaseAddressFlowLayoutPanel.PanelControls.Count == 1)
                {
                    aeRadioButton.Checked = true;
                    this.currentAddress = logicRegister.Key;
                }
                aeRadioButton.AutoSize = true;
                aeRadioButton.CheckedChanged += new EventHandler(this.BaseAddressRadioButton_CheckChanged);
            }
        }

        public virtual void Read()
        {
            if (this.device == null)
                return;
            // A nonzero result leaves every field and the text box unchanged.
            if ((int)this.device.GetMemoryAddressValue((ushort)this.StateSelectionNumUpDown.Value, this.currentAddress, this.setOffset, ref this.currentDataValue) != 0)
                return;
            this.currentState = (int)this.StateSelectionNumUpDown.Value;
            this.currentOffset = this.setOffset;
            // Shows four uppercase hex digits, e.g. 2748 appears as 0x0ABC; a changed text runs
            // CheckFields through TextChanged, and setData is then set directly so it matches even
            // when the text did not change.
            this.DataValueTextBox.Text = string.Format("0x{0:X4}", (object)(ushort)this.currentDataValue);
            this.setData = this.currentDataValue;
        }

        public virtual void Send()
        {
            // Only a 0 result moves the current* fields; CheckFields runs either way, so success
            // returns the fonts to regular while a failure keeps them bold.
            if ((int)this.device.SetMemoryAddressValue((ushort)this.StateSelectionNumUpDown.Value, this.currentAddress, this.setOffset, this.setData) == 0)
            {
                this.currentState = (int)this.StateSelectionNumUpDown.Value;
                this.currentOffset = this.setOffset;
                this.currentDataValue = this.setData;
            }
            this.CheckFields();
        }

        protected virtual void CheckFields()
        {
            bool validDataEntered;
            // A lowercase 0x prefix is stripped before hex parsing, e.g. 0x00FF and 00FF both give
            // 255; empty text, values above FFFF or an uppercase 0X prefix fail.
            if (this.AddressOffsetTextBox.Text.StartsWith("0x"))
            {
                validDataEntered = ushort.TryParse(this.AddressOffsetTextBox.Text.Substring(2), NumberStyles.HexNumber, (IFormatProvider)null, out this.setOffset);
            }
            else
            {
                validDataEntered = ushort.TryParse(this.AddressOffsetTextBox.Text, NumberStyles.HexNumber, (IFormatProvider)null, out this.setOffset);
            }
            if (validDataEntered)
            {
                this.SendButton.Enabled = true;
                this.ReadButton.Enabled = true;
                this.AddressOffsetTextBox.ForeColor = Color.Black;
                if ((int)this.setOffset != (int)this.currentOffset)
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
                // An invalid offset disables both buttons, and the data check below never
                // re-enables Send.
                this.SendButton.Enabled = false;
                this.ReadButton.Enabled = false;
                this.AddressOffsetTextBox.ForeColor = Color.Red;
                this.ReadButton.Font = new Font(this.ReadButton.Font, FontStyle.Regular);
                this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Regular);
            }
            if (this.DataValueTextBox.Text.StartsWith("0x"))
            {
                validDataEntered = ushort.TryParse(this.DataValueTextBox.Text.Substring(2), NumberStyles.HexNumber, (IFormatProvider)null, out this.setData);
            }
            else
            {
                validDataEntered = ushort.TryParse(this.DataValueTextBox.Text, NumberStyles.HexNumber, (IFormatProvider)null, out this.setData);
            }
            if (validDataEntered)
            {
                this.DataValueTextBox.ForeColor = Color.Black;
                // A matching value returns early, keeping the Send font the offset check chose.
                if ((int)this.setData == (int)this.currentDataValue)
                    return;
                this.SendButton.Font = new Font(this.SendButton.Font, FontStyle.Bold);
            }
            else
            {
                this.SendButton.Enabled = false;
                this.DataValueTextBox.ForeColor = Color.Red;
            }
        }

        protected virtual void BaseAddressRadioButton_CheckChanged(object sender, EventArgs e)
        {
            AERadioButton aeRadioButton = (AERadioButton)sender;
            // CheckedChanged also fires for the button being unchecked, so only the newly checked
            // one goes on; reselecting the current address skips the read.
            if (!aeRadioButton.Checked)
                return;
            uint tag = (uint)aeRadioButton.Tag;
            if ((int)tag == (int)this.currentAddress)
                return;
            this.currentAddress = tag;
            this.Read();
        }

        protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CheckFields();
        }

        protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CheckFields();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            this.Send();
        }

        protected virtual void BaseAddressFlowLayoutPanel_Resize(object sender, EventArgs e)
        {
            this.Height = this.BaseAddressFlowLayoutPanel.Height + 30;
        }

        protected virtual void StateSelectionNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Any state change reads the value for the new state at the entered offset.
            this.Read();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initial Text values are assigned before the TextChanged handlers are attached, so layout
        /// never calls CheckFields; setOffset starts at 0, which matches 0x0000.
        /// </summary>
        private void InitializeComponent()
        {
            this.RegisterEditorGroupBox = new AEGroupBox();
            this.BaseAddressGroupBox = new AEGroupBox();
            this.BaseAddressFlowLayoutPanel = new AEFlowLayoutPanel();
            this.ReadButton = new AEButton();
            this.SendButton = new AEButton();
            this.DataValueLabel = new AELabel();
            this.AddressOffsetLabel = new AELabel();
            this.DataValueTextBox = new AETextBox();
            this.AddressOffsetTextBox = new AETextBox();
            this.StateSelectionLabel = new AELabel();
            this.StateSelectionNumUpDown = new AENumericUpDown();
            this.RegisterEditorGroupBox.SuspendLayout();
            this.BaseAddressGroupBox.SuspendLayout();
            ((ISupportInitialize)this.StateSelectionNumUpDown).BeginInit();
            this.SuspendLayout();
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.RegisterEditorGroupBox.BorderWidth = 1f;
            this.RegisterEditorGroupBox.Controls.Add((Control)this.StateSelectionNumUpDown);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.BaseAddressGroupBox);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.DataValueTextBox);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.AddressOffsetTextBox);
            this.RegisterEditorGroupBox.Controls.Add((Control)this.StateSelectionLabel);
            this.RegisterEditorGroupBox.Location = new Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new Size(526, 142);
            this.RegisterEditorGroupBox.TabIndex = 0;
            this.RegisterEditorGroupBox.TabStop = false;
            this.BaseAddressGroupBox.AutoSize = true;
            this.BaseAddressGroupBox.BorderWidth = 1f;
            this.BaseAddressGroupBox.Controls.Add((Control)this.BaseAddressFlowLayoutPanel);
            this.BaseAddressGroupBox.Location = new Point(6, 19);
            this.BaseAddressGroupBox.Name = "BaseAddressGroupBox";
            this.BaseAddressGroupBox.Size = new Size(200, 72);
            this.BaseAddressGroupBox.TabIndex = 10;
            this.BaseAddressGroupBox.TabStop = false;
            this.BaseAddressFlowLayoutPanel.Alignment = PanelAlignment.None;
            this.BaseAddressFlowLayoutPanel.AutoSize = true;
            this.BaseAddressFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BaseAddressFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.BaseAddressFlowLayoutPanel.Location = new Point(6, 3);
            this.BaseAddressFlowLayoutPanel.MaximumSize = new Size(200, 72);
            this.BaseAddressFlowLayoutPanel.Name = "BaseAddressFlowLayoutPanel";
            this.BaseAddressFlowLayoutPanel.Size = new Size(0, 0);
            this.BaseAddressFlowLayoutPanel.TabIndex = 0;
            this.BaseAddressFlowLayoutPanel.WrapContents = false;
            this.ReadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ReadButton.Location = new Point(348, 98);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new EventHandler(this.ReadButton_Click);
            this.SendButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SendButton.Location = new Point(429, 98);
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
            this.DataValueLabel.Location = new Point(236, 75);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new Size(157, 17);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "16-Bit Data Value (Hex)";
            this.AddressOffsetLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.AddressOffsetLabel.Location = new Point(236, 49);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new Size(140, 17);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "Address Offset (Hex)";
            this.DataValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DataValueTextBox.Location = new Point(383, 72);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new Size(121, 22);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.TextChanged += new EventHandler(this.DataValueTextBox_TextChanged);
            this.AddressOffsetTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.AddressOffsetTextBox.Location = new Point(383, 46);
            this.AddressOffsetTextBox.MonitorModeDependent = true;
            this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
            this.AddressOffsetTextBox.Size = new Size(121, 22);
            this.AddressOffsetTextBox.TabIndex = 3;
            this.AddressOffsetTextBox.Text = "0x0000";
            this.AddressOffsetTextBox.TextChanged += new EventHandler(this.AddressOffsetTextBox_TextChanged);
            this.StateSelectionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.StateSelectionLabel.AutoSize = true;
            this.StateSelectionLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.StateSelectionLabel.Location = new Point(236, 22);
            this.StateSelectionLabel.Name = "StateSelectionLabel";
            this.StateSelectionLabel.Size = new Size(103, 17);
            this.StateSelectionLabel.TabIndex = 2;
            this.StateSelectionLabel.Text = "State Selection";
            this.StateSelectionNumUpDown.Location = new Point(383, 20);
            this.StateSelectionNumUpDown.Maximum = new Decimal(new int[]
            {
        (int) byte.MaxValue,
        0,
        0,
        0
            });
            this.StateSelectionNumUpDown.MonitorModeDependent = false;
            this.StateSelectionNumUpDown.Name = "StateSelectionNumUpDown";
            this.StateSelectionNumUpDown.Size = new Size(120, 22);
            this.StateSelectionNumUpDown.TabIndex = 1;
            this.StateSelectionNumUpDown.ValueChanged += new EventHandler(this.StateSelectionNumUpDown_ValueChanged);
            this.AutoSize = true;
            this.Controls.Add((Control)this.RegisterEditorGroupBox);
            this.Name = "RegisterEditorControlMultiLevelPulsing";
            this.Size = new Size(526, 142);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            this.BaseAddressGroupBox.ResumeLayout(false);
            this.BaseAddressGroupBox.PerformLayout();
            ((ISupportInitialize)this.StateSelectionNumUpDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
