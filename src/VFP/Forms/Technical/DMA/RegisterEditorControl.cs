/*
 * Lets a user read and write a 16-bit value at a chosen base address and offset of a device.
 * Construction builds one radio button per logic register in ascending address order. Picking
 * another button triggers Read, and editing either text box runs CheckFields, which parses the
 * text into setOffset and setData. Read and Send pass those pending values to the device and copy
 * them into the current* fields only when it returns 0. CheckFields enables and bolds the buttons
 * by comparing pending against current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DMA
{
	public class RegisterEditorControl : UserControl, ITechnicalPageControl {
		#region "Class Variables"
            
		// Control Data
		private IRegisterEditor device;
		// current data vars
		protected uint currentAddress;
		/// <summary>
		/// Offset and value confirmed by the last successful read or send; CheckFields compares the
		/// pending values against them.
		/// </summary>
		protected ushort currentOffset;
		protected ushort currentDataValue;

		// Set data vars
		protected ushort setData;
		/// <summary>
		/// Pending values parsed from the text boxes; Read resets setData to the value it fetched.
		/// </summary>
		protected ushort setOffset;
		private IContainer components;
		protected AEGroupBox RegisterEditorGroupBox;
		protected AEButton ReadButton;
		protected AEButton SendButton;
		protected AELabel DataValueLabel;
		protected AELabel AddressOffsetLabel;
		protected AETextBox DataValueTextBox;
		protected AETextBox AddressOffsetTextBox;
		protected AEFlowLayoutPanel BaseAddressFlowLayoutPanel;
		private AEGroupBox BaseAddressGroupBox;
            
        #endregion
        #region "Constructors"
		public RegisterEditorControl() {
			InitializeComponent();
		}

		public RegisterEditorControl(IRegisterEditor _device) {
			InitializeComponent();
			this.device = _device;
			// The first button is checked without triggering Read, so the data box stays empty
			// until a read runs.
			SetBaseAddressOptions();
		}
            
        #endregion
        #region "Control Methods"
		// Creates one radio button per device logic register, ordered by address
		protected virtual void SetBaseAddressOptions() {
			// Ordering by key puts the lowest address first, so it becomes the checked default;
			// for keys 0x200 and 0x100, 0x100 is checked. The handler is attached only after
			// checking, so no Read fires during setup.
			foreach( KeyValuePair<uint, string> register in device.LogicRegisters.OrderBy(x => x.Key) ) {
				// Create the radio button
				AERadioButton rb = new AERadioButton();
				rb.Text = register.Value;
				rb.Tag = register.Key;
				BaseAddressFlowLayoutPanel.AddControl(rb, WidthAdjust.None);
				// The first radio button should be checked
				if( BaseAddressFlowLayoutPanel.PanelControls.Count == 1 ) {
					rb.Checked = true;
					currentAddress = register.Key;
				}
				rb.AutoSize = true;
				rb.CheckedChanged += BaseAddressRadioButton_CheckChanged;
			}
		}

		// Perform a read request
		public virtual void Read() {
			// If the device is null there is nothing to do
			if( device == null ) {
				return;
			}
			// Perform Read request to get the 16-bit data
			if( device.GetMemoryAddressValue(currentAddress, setOffset, ref currentDataValue) == 0 ) {
				// Success
				currentOffset = setOffset;
				// The value always gets four hex digits, for example 0xAB shows as 0x00AB. Setting
				// Text fires TextChanged and thus CheckFields, after which setData is synced to
				// the value just read.
				DataValueTextBox.Text = String.Format("0x{0:X4}", currentDataValue);
				setData = currentDataValue;
			}
		}

		public virtual void Send() {
			// A non-zero return leaves currentOffset and currentDataValue unchanged.
			if( device.SetMemoryAddressValue(currentAddress, setOffset, setData) == 0 ) {
				// Success
				currentOffset = setOffset;
				currentDataValue = setData;
			}
		}

		// This method verifies the current offset and data field values, then update the current position as needed
		protected virtual void CheckFields() {
			bool success;
			// attempt to parse the textbox value as an integer, but it might have a leading hex identifier of 0x
			if( AddressOffsetTextBox.Text.StartsWith("0x") ) {
				// Only a lowercase 0x prefix is stripped; 0x0010 and 10 both parse to 16, while an
				// empty or too-large value fails and disables both buttons.
				success = UInt16.TryParse(AddressOffsetTextBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out setOffset);
			}
			else {
				success = UInt16.TryParse(AddressOffsetTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out setOffset);
			}
			if( success ) {
				SendButton.Enabled = true;
				ReadButton.Enabled = true;
				AddressOffsetTextBox.ForeColor = Color.Black;
				// If the resulting value is not equal to the current position, make the read and send buttons bold
				if( setOffset != currentOffset ) {
					ReadButton.Font = new Font(ReadButton.Font, FontStyle.Bold);
					SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
				}
				else {
					ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
					SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
				}
			}
			else {
				SendButton.Enabled = false;
				ReadButton.Enabled = false;
				AddressOffsetTextBox.ForeColor = Color.Red;
				ReadButton.Font = new Font(ReadButton.Font, FontStyle.Regular);
				SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
			}
			// Check the data value
			if( DataValueTextBox.Text.StartsWith("0x") ) {
				success = UInt16.TryParse(DataValueTextBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out setData);
			}
			else {
				success = UInt16.TryParse(DataValueTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out setData);
			}
			if( success ) {
				DataValueTextBox.ForeColor = Color.Black;
				// Send can only gain bold here, because the offset check above already set both
				// fonts. An unparsable value disables Send but leaves Read as the offset check
				// left it.
				if( setData != currentDataValue ) {
					SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
				}
			}
			else {
				SendButton.Enabled = false;
				DataValueTextBox.ForeColor = Color.Red;
			}
		}
            
        #endregion
        #region "Event Handlers"
		protected virtual void BaseAddressRadioButton_CheckChanged(object sender, EventArgs e) {
			AERadioButton rb = (AERadioButton)sender;
			if( rb.Checked ) {
				// Unchecked buttons also raise CheckedChanged and are ignored; Read runs only when
				// the address really changes.
				uint newAddress = (uint)rb.Tag;
				// Check to change current address
				if( newAddress != currentAddress ) {
					currentAddress = newAddress;
					Read();
				}
			}
		}

		protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e) {
			CheckFields();
		}
		protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e) {
			CheckFields();
		}

		protected virtual void SendButton_Click(object sender, EventArgs e) {
			Send();
		}
		protected virtual void ReadButton_Click(object sender, EventArgs e) {
			Read();
		}

		protected virtual void BaseAddressFlowLayoutPanel_Resize(object sender, EventArgs e) {
			// Keeps the control 30 pixels taller than the auto-sizing radio-button panel as that
			// panel grows or shrinks.
			this.Height = BaseAddressFlowLayoutPanel.Height + 30;
		}
            
        #endregion
        #region "Display related code"
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the offset box is set to 0x0000 before its TextChanged handler is
		/// attached, so no field check runs during setup.
		/// </summary>
		private void InitializeComponent() {
			this.RegisterEditorGroupBox = new AEGroupBox();
			this.BaseAddressGroupBox = new AEGroupBox();
			this.BaseAddressFlowLayoutPanel = new AEFlowLayoutPanel();
			this.ReadButton = new AEButton();
			this.SendButton = new AEButton();
			this.DataValueLabel = new AELabel();
			this.AddressOffsetLabel = new AELabel();
			this.DataValueTextBox = new AETextBox();
			this.AddressOffsetTextBox = new AETextBox();
			this.RegisterEditorGroupBox.SuspendLayout();
			this.BaseAddressGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// RegisterEditorGroupBox
			// 
			this.RegisterEditorGroupBox.AutoSize = true;
			this.RegisterEditorGroupBox.BorderWidth = 1F;
			this.RegisterEditorGroupBox.Controls.Add(this.BaseAddressGroupBox);
			this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
			this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
			this.RegisterEditorGroupBox.Controls.Add(this.DataValueLabel);
			this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetLabel);
			this.RegisterEditorGroupBox.Controls.Add(this.DataValueTextBox);
			this.RegisterEditorGroupBox.Controls.Add(this.AddressOffsetTextBox);
			this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
			this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
			this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
			this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 107);
			this.RegisterEditorGroupBox.TabIndex = 1;
			this.RegisterEditorGroupBox.TabStop = false;
			// 
			// BaseAddressGroupBox
			// 
			this.BaseAddressGroupBox.AutoSize = true;
			this.BaseAddressGroupBox.BorderWidth = 1F;
			this.BaseAddressGroupBox.Controls.Add(this.BaseAddressFlowLayoutPanel);
			this.BaseAddressGroupBox.Location = new System.Drawing.Point(6, 16);
			this.BaseAddressGroupBox.Name = "BaseAddressGroupBox";
			this.BaseAddressGroupBox.Size = new System.Drawing.Size(200, 72);
			this.BaseAddressGroupBox.TabIndex = 9;
			this.BaseAddressGroupBox.TabStop = false;
			this.BaseAddressGroupBox.Text = "Base Address";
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
			this.BaseAddressFlowLayoutPanel.Resize += new System.EventHandler(this.BaseAddressFlowLayoutPanel_Resize);
			// 
			// ReadButton
			// 
			this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.ReadButton.Location = new System.Drawing.Point(348, 65);
			this.ReadButton.Name = "ReadButton";
			this.ReadButton.Size = new System.Drawing.Size(75, 23);
			this.ReadButton.TabIndex = 8;
			this.ReadButton.Text = "Read";
			this.ReadButton.UseVisualStyleBackColor = false;
			this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
			// 
			// SendButton
			// 
			this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.SendButton.Location = new System.Drawing.Point(429, 65);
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
			this.DataValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.DataValueLabel.AutoSize = true;
			this.DataValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DataValueLabel.Location = new System.Drawing.Point(236, 42);
			this.DataValueLabel.Name = "DataValueLabel";
			this.DataValueLabel.Size = new System.Drawing.Size(118, 13);
			this.DataValueLabel.TabIndex = 6;
			this.DataValueLabel.Text = "16-Bit Data Value (Hex)";
			// 
			// AddressOffsetLabel
			// 
			this.AddressOffsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.AddressOffsetLabel.AutoSize = true;
			this.AddressOffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 16);
			this.AddressOffsetLabel.Name = "AddressOffsetLabel";
			this.AddressOffsetLabel.Size = new System.Drawing.Size(104, 13);
			this.AddressOffsetLabel.TabIndex = 5;
			this.AddressOffsetLabel.Text = "Address Offset (Hex)";
			// 
			// DataValueTextBox
			// 
			this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.DataValueTextBox.Location = new System.Drawing.Point(383, 39);
			this.DataValueTextBox.MonitorModeDependent = true;
			this.DataValueTextBox.Name = "DataValueTextBox";
			this.DataValueTextBox.Size = new System.Drawing.Size(121, 20);
			this.DataValueTextBox.TabIndex = 4;
			this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
			// 
			// AddressOffsetTextBox
			// 
			this.AddressOffsetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.AddressOffsetTextBox.Location = new System.Drawing.Point(383, 13);
			this.AddressOffsetTextBox.MonitorModeDependent = true;
			this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
			this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 20);
			this.AddressOffsetTextBox.TabIndex = 3;
			this.AddressOffsetTextBox.Text = "0x0000";
			this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
			// 
			// RegisterEditorControl
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.RegisterEditorGroupBox);
			this.Name = "RegisterEditorControl";
			this.Size = new System.Drawing.Size(526, 107);
			this.RegisterEditorGroupBox.ResumeLayout(false);
			this.RegisterEditorGroupBox.PerformLayout();
			this.BaseAddressGroupBox.ResumeLayout(false);
			this.BaseAddressGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion
	}
}
