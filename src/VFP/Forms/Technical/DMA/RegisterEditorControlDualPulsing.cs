/*
 * Provides a register editor that reads and writes one 16-bit value at a chosen base block, hex
 * offset and state (0 or 1) through an IRegisterEditorDualPulsing device. The base blocks come
 * from device.LogicRegisters and are shown as radio buttons. Edits to the text boxes run
 * CheckFields, which parses them into setOffset and setData and enables or bolds the buttons. Read
 * and Send pass the combo index, currentAddress and setOffset to the device and copy the values
 * into the current* fields only when the call returns 0. The bold-font rule compares those set*
 * and current* pairs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.DMA
{
    public class RegisterEditorControlDualPulsing : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, in which case
        /// SetBaseAddressOptions must not be called.
        /// </summary>
        protected IRegisterEditorDualPulsing device;
        /// <summary>
        /// currentAddress, currentOffset, currentState and currentDataValue hold the last values
        /// the device accepted, or the first block for currentAddress.
        /// </summary>
        protected uint currentAddress;
        protected ushort currentOffset;
        protected int currentState;
        protected ushort currentDataValue;
        /// <summary>
        /// setData and setOffset hold what CheckFields last parsed from the text boxes, and Read
        /// and Send send these rather than the raw text.
        /// </summary>
        protected ushort setData;
        protected ushort setOffset;

        private System.ComponentModel.IContainer components = null;
        private AEGroupBox RegisterEditorGroupBox;
        private AEButton ReadButton;
        private AEButton SendButton;
        private AELabel DataValueLabel;
        private AELabel AddressOffsetLabel;
        private AETextBox DataValueTextBox;
        private AETextBox AddressOffsetTextBox;
        private AELabel StateSelectionLabel;
        private AEComboBox StateSelectionComboBox;
        private AEGroupBox BaseAddressGroupBox;
        protected AEFlowLayoutPanel BaseAddressFlowLayoutPanel;

        /// <summary>
        /// Leaves device null and the combo at index -1, so Read and Send both return at their
        /// first check.
        /// </summary>
        public RegisterEditorControlDualPulsing()
        {
            InitializeComponent();
        }

        // This is deliberately lazy initialized so that the base design view can be used
        public RegisterEditorControlDualPulsing(IRegisterEditorDualPulsing _device)
        {
            InitializeComponent();

            // This is set before device is assigned, so the SelectedIndexChanged that fires here
            // returns early in Read.
            StateSelectionComboBox.SelectedIndex = 0;

            device = _device;
            SetBaseAddressOptions();
        }

        /// <summary>
        /// Buttons are appended without clearing the panel, and the Count == 1 test assumes it
        /// started empty. With an empty LogicRegisters no button is added and currentAddress stays
        /// 0.
        /// </summary>
        public virtual void SetBaseAddressOptions()
        {
            foreach (KeyValuePair<uint, String> kvp in device.LogicRegisters.OrderBy(x => x.Key))
            {
                AERadioButton radioButton = new AERadioButton();
                radioButton.Text = kvp.Value;
                // The key is boxed as a uint here, which the (uint) unboxing cast in
                // BaseAddressRadioButton_CheckChanged requires.
                radioButton.Tag = kvp.Key;
                // Add at the end of the flowLayoutPanel
                BaseAddressFlowLayoutPanel.AddControl(radioButton, WidthAdjust.None);

                // The first block added, which is the lowest key because of the OrderBy, starts
                // checked and becomes currentAddress. The handler is attached afterwards, so this
                // initial check does not trigger a Read.
                if (BaseAddressFlowLayoutPanel.PanelControls.Count == 1)
                {
                    radioButton.Checked = true;
                    currentAddress = kvp.Key;
                }

                // HACK - work around .Net weirdness
                radioButton.AutoSize = true;

                radioButton.CheckedChanged += new EventHandler(BaseAddressRadioButton_CheckChanged);
            }
        }

        /// <summary>
        /// The state is the combo index as a ushort, for example State 1, block 0x4000 and offset
        /// text "0x0010" call GetMemoryAddressValue(1, 0x4000, 0x10, ref currentDataValue).
        /// </summary>
        public virtual void Read()
        {
            if (device == null || StateSelectionComboBox.SelectedIndex < 0)
            {
                return;
            }
            // Read only adopts the state and offset when the device returns 0; on any other result
            // the shown value and the current* fields keep their old values. The read value is
            // passed by ref into currentDataValue, so the device may write it even when the call
            // fails.
            if (device.GetMemoryAddressValue((ushort)this.StateSelectionComboBox.SelectedIndex, this.currentAddress, setOffset, ref currentDataValue) == 0)
            {
                currentState = StateSelectionComboBox.SelectedIndex;
                currentOffset = setOffset;
                // X4 pads to four digits, so 0xAB shows as "0x00AB". This assignment raises
                // TextChanged and so reruns CheckFields.
                this.DataValueTextBox.Text = string.Format("0x{0:X4}", currentDataValue);
                // Copy the value just read into setData so CheckFields sees no pending change for
                // it. The TextChanged event raised above has already run CheckFields, and at that
                // point setData came from parsing the new text.
                setData = currentDataValue;
            }
        }

        /// <summary>
        /// Writes setData, the last parsed data text, to the selected state, block and offset.
        /// </summary>
        public virtual void Send()
        {
            if (StateSelectionComboBox.SelectedIndex < 0)
            {
                return;
            }
            // Send has no null check on device, unlike Read, so it relies on the device-taking
            // constructor having run.
            if (device.SetMemoryAddressValue((ushort)StateSelectionComboBox.SelectedIndex, currentAddress, setOffset, setData) == 0)
            {
                currentState = StateSelectionComboBox.SelectedIndex;
                currentOffset = setOffset;
                currentDataValue = setData;
            }

            // Runs whether or not the send succeeded, so the bold fonts reflect the new current*
            // values. After a failed send the fields stay bold.
            CheckFields();
        }

        /// <summary>
        /// The offset is checked first because that branch sets both buttons' Enabled and font. The
        /// data branch can then only disable Send or bold it. For example, offset "0x10" equal to
        /// currentOffset with data "zz" leaves Read enabled and regular and Send disabled.
        /// </summary>
        protected virtual void CheckFields()
        {
            bool isValid;

            // Address Offset
            if (AddressOffsetTextBox.Text.StartsWith("0x"))
            {
                // TryParse with HexNumber does not accept a "0x" prefix, so it is stripped first.
                // Only a lowercase x is stripped, so "0X10" is rejected. Values above 0xFFFF fail,
                // and so does an empty box.
                isValid = ushort.TryParse(AddressOffsetTextBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out setOffset);
            }
            else
            {
                // Text without a prefix is still read as hex, so "10" gives 16.
                isValid = ushort.TryParse(AddressOffsetTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out setOffset);
            }
            if (isValid)
            {
                SendButton.Enabled = true;
                ReadButton.Enabled = true;
                AddressOffsetTextBox.ForeColor = System.Drawing.Color.Black;

                // set bold fonts if button press is needed
                if (setOffset != currentOffset)
                {
                    // Each call wraps the button's current font in a new Font with only the style
                    // changed.
                    ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
                else
                {
                    ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
            else
            {
                // With a bad offset both buttons stay disabled whatever the data box holds.
                // TryParse leaves setOffset at 0 in that case.
                SendButton.Enabled = false;
                ReadButton.Enabled = false;
                AddressOffsetTextBox.ForeColor = System.Drawing.Color.Red;
                ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }

            // Data Value
            if (DataValueTextBox.Text.StartsWith("0x"))
            {
                // The same prefix handling applies as for the offset, with the result going into
                // setData.
                isValid = ushort.TryParse(DataValueTextBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out setData);
            }
            else
            {
                isValid = ushort.TryParse(DataValueTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out setData);
            }
            if (isValid)
            {
                DataValueTextBox.ForeColor = System.Drawing.Color.Black;

                // set bold fonts if button press is needed
                if (setData != currentDataValue)
                {
                    // This only ever adds bold. The return to regular comes from the offset branch
                    // above, which has already set both fonts.
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
            }
            else
            {
                // A bad data value disables only Send, since Read does not use setData.
                SendButton.Enabled = false;
                DataValueTextBox.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Clicking a block reads at once with the existing setOffset and state.
        /// </summary>
        protected virtual void BaseAddressRadioButton_CheckChanged(object sender, EventArgs e)
        {
            AERadioButton checkbox = (AERadioButton)sender;
            if (checkbox.Checked == true)
            {
                // The unboxing cast throws unless the Tag was stored as a uint, as
                // SetBaseAddressOptions does.
                uint selection = (uint)checkbox.Tag;
                // Checking a new radio button also raises CheckedChanged on the button it
                // unchecks. That call is ignored here, and the Read happens only once, for the
                // newly checked block.
                if (selection != currentAddress)
                {
                    currentAddress = selection;
                    this.Read();
                }
            }
        }
        /// <summary>
        /// Changing the state reads immediately, whereas editing the offset only marks the buttons
        /// bold until Read or Send is pressed.
        /// </summary>
        protected virtual void StateSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Read();
        }
        /// <summary>
        /// Validates on every keystroke, so partial text such as "0x" turns the box red until a
        /// digit follows.
        /// </summary>
        protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckFields();
        }
        protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckFields();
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
            // The +30 leaves room for the group box frame around the panel, so the control grows
            // with the number of blocks.
            this.Height = BaseAddressFlowLayoutPanel.Height + 30;
        }

        private void BaseAddressFlowLayoutPanel_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// InitializeComponent never creates components, so in practice only the base disposal
        /// runs.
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
        /// The combo gets exactly two items, so the state passed to the device is 0 or 1. The
        /// offset text "0x0000" is set before its TextChanged handler is attached, so CheckFields
        /// does not run for it and setOffset keeps its default of 0.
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
            this.StateSelectionComboBox = new AEComboBox();
            this.RegisterEditorGroupBox.SuspendLayout();
            this.BaseAddressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RegisterEditorGroupBox
            // 
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RegisterEditorGroupBox.BorderWidth = 1F;
            this.RegisterEditorGroupBox.Controls.Add(this.BaseAddressGroupBox);
            this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DataValueTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.StateSelectionLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.StateSelectionComboBox);
            this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 142);
            this.RegisterEditorGroupBox.TabIndex = 0;
            this.RegisterEditorGroupBox.TabStop = false;
            // 
            // BaseAddressGroupBox
            // 
            this.BaseAddressGroupBox.AutoSize = true;
            this.BaseAddressGroupBox.BorderWidth = 1F;
            this.BaseAddressGroupBox.Controls.Add(this.BaseAddressFlowLayoutPanel);
            this.BaseAddressGroupBox.Location = new System.Drawing.Point(6, 19);
            this.BaseAddressGroupBox.Name = "BaseAddressGroupBox";
            this.BaseAddressGroupBox.Size = new System.Drawing.Size(200, 72);
            this.BaseAddressGroupBox.TabIndex = 10;
            this.BaseAddressGroupBox.TabStop = false;
            // 
            // BaseAddressFlowLayoutPanel
            // 
            this.BaseAddressFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
            this.BaseAddressFlowLayoutPanel.AutoSize = true;
            this.BaseAddressFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BaseAddressFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.BaseAddressFlowLayoutPanel.Location = new System.Drawing.Point(6, 3);
            this.BaseAddressFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.BaseAddressFlowLayoutPanel.Name = "BaseAddressFlowLayoutPanel";
            this.BaseAddressFlowLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this.BaseAddressFlowLayoutPanel.TabIndex = 0;
            this.BaseAddressFlowLayoutPanel.WrapContents = false;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ReadButton.Location = new System.Drawing.Point(348, 98);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SendButton.Location = new System.Drawing.Point(429, 98);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 7;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // DataValueLabel
            // 
            this.DataValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DataValueLabel.AutoSize = true;
            this.DataValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DataValueLabel.Location = new System.Drawing.Point(236, 75);
            this.DataValueLabel.Name = "DataValueLabel";
            this.DataValueLabel.Size = new System.Drawing.Size(157, 17);
            this.DataValueLabel.TabIndex = 6;
            this.DataValueLabel.Text = "16-Bit Data Value (Hex)";
            // 
            // AddressOffsetLabel
            // 
            this.AddressOffsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.AddressOffsetLabel.AutoSize = true;
            this.AddressOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 49);
            this.AddressOffsetLabel.Name = "AddressOffsetLabel";
            this.AddressOffsetLabel.Size = new System.Drawing.Size(140, 17);
            this.AddressOffsetLabel.TabIndex = 5;
            this.AddressOffsetLabel.Text = "Address Offset (Hex)";
            // 
            // DataValueTextBox
            // 
            this.DataValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DataValueTextBox.Location = new System.Drawing.Point(383, 72);
            this.DataValueTextBox.MonitorModeDependent = true;
            this.DataValueTextBox.Name = "DataValueTextBox";
            this.DataValueTextBox.Size = new System.Drawing.Size(121, 22);
            this.DataValueTextBox.TabIndex = 4;
            this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
            // 
            // AddressOffsetTextBox
            // 
            this.AddressOffsetTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.AddressOffsetTextBox.Location = new System.Drawing.Point(383, 46);
            this.AddressOffsetTextBox.MonitorModeDependent = true;
            this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
            this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 22);
            this.AddressOffsetTextBox.TabIndex = 3;
            this.AddressOffsetTextBox.Text = "0x0000";
            this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
            // 
            // StateSelectionLabel
            // 
            this.StateSelectionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StateSelectionLabel.AutoSize = true;
            this.StateSelectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StateSelectionLabel.Location = new System.Drawing.Point(236, 22);
            this.StateSelectionLabel.Name = "StateSelectionLabel";
            this.StateSelectionLabel.Size = new System.Drawing.Size(103, 17);
            this.StateSelectionLabel.TabIndex = 2;
            this.StateSelectionLabel.Text = "State Selection";
            // 
            // StateSelectionComboBox
            // 
            this.StateSelectionComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StateSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StateSelectionComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StateSelectionComboBox.FormattingEnabled = true;
            this.StateSelectionComboBox.Items.AddRange(new object[] {
            "State 0",
            "State 1"});
            this.StateSelectionComboBox.Location = new System.Drawing.Point(383, 19);
            this.StateSelectionComboBox.MonitorModeDependent = true;
            this.StateSelectionComboBox.Name = "StateSelectionComboBox";
            this.StateSelectionComboBox.Size = new System.Drawing.Size(121, 23);
            this.StateSelectionComboBox.TabIndex = 1;
            this.StateSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.StateSelectionComboBox_SelectedIndexChanged);
            // 
            // RegisterEditorControlDualPulsing
            // 
            this.AutoSize = true;
            this.Controls.Add(this.RegisterEditorGroupBox);
            this.Name = "RegisterEditorControlDualPulsing";
            this.Size = new System.Drawing.Size(526, 142);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            this.BaseAddressGroupBox.ResumeLayout(false);
            this.BaseAddressGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
