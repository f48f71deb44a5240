/*
 * Lets a user read and write one device register value at a chosen base address, offset and state,
 * showing it as 32-bit or 16-bit hex depending on the address. Construction fills the base-address
 * radio buttons from the device's logic registers. Changing the radio button or the state list
 * triggers Read, and editing either text box runs CheckFields, which parses the text into
 * setOffset and setData. Read and Send pass these pending values to the device and copy them into
 * the current* fields only when it returns 0. CheckFields compares pending against current values
 * to enable the buttons and bold them when a Read or Send would change something.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.DMA
{
	public class RegisterEditor32BitDLPControl : UserControl, ITechnicalPageControl {
		#region "Class Variables"
            
		// Control Data
		protected IRegisterEditor32BitDLP device;
		// current data vars
		protected uint currentAddress;
		/// <summary>
		/// Offset of the last successful read or send; CheckFields compares setOffset against it to
		/// decide whether the buttons are bold.
		/// </summary>
		protected ushort currentOffset;
		protected int currentState;
        
		// New data vars
		protected uint currentDataValue;
		/// <summary>
		/// Pending data and offset parsed from the text boxes by CheckFields; Read overwrites
		/// setData with the value it fetched.
		/// </summary>
		protected uint setData;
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
		private AEComboBox StateSelectionComboBox;
		private AEGroupBox BaseAddressGroupBox;
		// Dynamic controls
		protected AEFlowLayoutPanel BaseAddressFlowLayoutPanel;
		/// <summary>
		/// Base addresses whose logic register is flagged as 32-bit; Read formats their values with
		/// 8 hex digits and the radio handler relabels the data field for them.
		/// </summary>
		protected List<uint> AddressesWith32BitValue { get; set; } = new List<uint>();
            
        #endregion
        #region "Constructors"
		public RegisterEditor32BitDLPControl() {
			InitializeComponent();
		}
		public RegisterEditor32BitDLPControl(IRegisterEditor32BitDLP _device) {
			InitializeComponent();
			// Selecting index 0 fires SelectedIndexChanged and so Read, which returns early
			// because device is still null; the device is assigned only afterwards.
			StateSelectionComboBox.SelectedIndex = 0;
			this.device = _device;
			SetBaseAddressOptions();
		}
            
        #endregion
        #region "Control Behavior"
		// Creates one radio button per device logic register and records which registers hold 32-bit values
		public virtual void SetBaseAddressOptions() {
			// Item1 is the button text, Item2 the base address stored in Tag, and Item3 whether
			// the register holds a 32-bit value.
			foreach( Tuple<string, uint, bool> logicRegister in device.LogicRegisters ) {
				// Create the radio button
				AERadioButton rb = new AERadioButton();
				rb.Text = logicRegister.Item1;
				rb.Tag = logicRegister.Item2;
				BaseAddressFlowLayoutPanel.AddControl(rb, WidthAdjust.None);
				// The first radio button should be checked
				if( BaseAddressFlowLayoutPanel.PanelControls.Count == 1 ) {
					// The CheckedChanged handler is attached after this, so checking the first
					// button does not trigger Read; currentAddress is set directly instead.
					rb.Checked = true;
					currentAddress = logicRegister.Item2;
				}
				rb.AutoSize = true;
				rb.CheckedChanged += BaseAddressRadioButton_CheckChanged;
				if( logicRegister.Item3 ) {
					AddressesWith32BitValue.Add(logicRegister.Item2);
				}
			}
		}

		// Perform a read request
		public virtual void Read() {
			// If the device is null or selected state is null there is nothing to do
			if( device == null || StateSelectionComboBox.SelectedIndex < 0 ) {
				return;
			}
			// Perform Read request to get the data
			if( device.GetMemoryAddressValue((ushort)StateSelectionComboBox.SelectedIndex, currentAddress, setOffset, ref currentDataValue) == 0 ) {
				// Success
				currentState = StateSelectionComboBox.SelectedIndex;
				// The device call returns 0 on success and fills currentDataValue through the ref
				// argument; state and offset are recorded only then, so a failed read leaves them
				// as before.
				currentOffset = setOffset;
				if( AddressesWith32BitValue.Contains(currentAddress) ) {
					// Example: 0x1234 shows as 0x00001234 for a 32-bit address and as 0x1234
					// otherwise. Setting Text fires TextChanged, so CheckFields re-parses both
					// fields.
					DataValueTextBox.Text = String.Format("0x{0:X8}", currentDataValue);
				}
				else {
					DataValueTextBox.Text = String.Format("0x{0:X4}", currentDataValue);
				}
				setData = currentDataValue;
			}
		}
		// Perform a send request
		public virtual void Send() {
			// If there is no valid state selected, there is nothing to do
			if( StateSelectionComboBox.SelectedIndex < 0 ) {
				return;
			}
            
			// Sends the pending offset and data under the selected state index; on a non-zero
			// return the current* fields keep their old values.
			if( device.SetMemoryAddressValue((ushort)StateSelectionComboBox.SelectedIndex, currentAddress, setOffset, setData) == 0 ) {
				// Success
				currentState = StateSelectionComboBox.SelectedIndex;
				currentOffset = setOffset;
				currentDataValue = setData;
			}
            // Check the fields now so the button fonts reflect the new values
			CheckFields();
		}
            
		// This method verifies the current offset and data field values, then update the current position as needed
		protected virtual void CheckFields() {
			// Only a lowercase 0x prefix is stripped, because HexNumber parsing accepts no prefix.
			// For example, 0x00FF and FF both give 255, while an empty string, 0X00FF or an offset
			// above 0xFFFF fails.
			bool success;
			// attempt to parse the textbox value as an integer, but it might have a leading hex identifier of 0x
			if( AddressOffsetTextBox.Text.StartsWith("0x") ) {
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
				success = UInt32.TryParse(DataValueTextBox.Text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out setData);
			}
			else {
				success = UInt32.TryParse(DataValueTextBox.Text, System.Globalization.NumberStyles.HexNumber, null, out setData);
			}
			// The offset block above already set both fonts, so this step can only add bold to
			// Send. A bad data value disables Send, while Read keeps whatever state the offset
			// check gave it.
			if( success ) {
				DataValueTextBox.ForeColor = Color.Black;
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
				// Tag always holds the uint address set in SetBaseAddressOptions, so the unboxing
				// cast matches. The button being unchecked also raises CheckedChanged, and that
				// event is ignored.
				uint newAddress = (uint)rb.Tag;
				// Check to change current address
				if( newAddress != currentAddress ) {
					currentAddress = newAddress;
					Read();
				}
				if( AddressesWith32BitValue.Contains(newAddress) ) {
					DataValueLabel.Text = "32-Bit Data Value(Hex)";
				}
				else {
					DataValueLabel.Text = "16-Bit Data Value(Hex)";
				}
			}
		}
		protected virtual void StateSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			Read();
		}

		protected virtual void AddressOffsetTextBox_TextChanged(object sender, EventArgs e) {
			CheckFields();
		}
		protected virtual void DataValueTextBox_TextChanged(object sender, EventArgs e) {
			CheckFields();
		}

		protected virtual void ReadButton_Click(object sender, EventArgs e) {
			Read();
		}
		protected virtual void SendButton_Click(object sender, EventArgs e) {
			Send();
		}

		protected virtual void BaseAddressFlowLayoutPanel_Resize(object sender, EventArgs e) {
			this.Height = BaseAddressFlowLayoutPanel.Height + 30;
		}
            
        #endregion
        #region "Display Related Code"
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the state list holds two items, so Read and Send pass state 0 or 1 to
		/// the device.
		/// </summary>
		private void InitializeComponent() {
			this.RegisterEditorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.BaseAddressGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.BaseAddressFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
			this.ReadButton = new VFP.Forms.BaseControls.AEButton();
			this.SendButton = new VFP.Forms.BaseControls.AEButton();
			this.DataValueLabel = new VFP.Forms.BaseControls.AELabel();
			this.AddressOffsetLabel = new VFP.Forms.BaseControls.AELabel();
			this.DataValueTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.AddressOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.StateSelectionLabel = new VFP.Forms.BaseControls.AELabel();
			this.StateSelectionComboBox = new VFP.Forms.BaseControls.AEComboBox();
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
			this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 140);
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
			this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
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
			this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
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
			this.DataValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.DataValueLabel.AutoSize = true;
			this.DataValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.DataValueLabel.Location = new System.Drawing.Point(236, 75);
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
			this.AddressOffsetLabel.Location = new System.Drawing.Point(236, 49);
			this.AddressOffsetLabel.Name = "AddressOffsetLabel";
			this.AddressOffsetLabel.Size = new System.Drawing.Size(104, 13);
			this.AddressOffsetLabel.TabIndex = 5;
			this.AddressOffsetLabel.Text = "Address Offset (Hex)";
			// 
			// DataValueTextBox
			// 
			this.DataValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.DataValueTextBox.Location = new System.Drawing.Point(383, 72);
			this.DataValueTextBox.MonitorModeDependent = true;
			this.DataValueTextBox.Name = "DataValueTextBox";
			this.DataValueTextBox.Size = new System.Drawing.Size(121, 20);
			this.DataValueTextBox.TabIndex = 4;
			this.DataValueTextBox.TextChanged += new System.EventHandler(this.DataValueTextBox_TextChanged);
			// 
			// AddressOffsetTextBox
			// 
			this.AddressOffsetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.AddressOffsetTextBox.Location = new System.Drawing.Point(383, 46);
			this.AddressOffsetTextBox.MonitorModeDependent = true;
			this.AddressOffsetTextBox.Name = "AddressOffsetTextBox";
			this.AddressOffsetTextBox.Size = new System.Drawing.Size(121, 20);
			this.AddressOffsetTextBox.TabIndex = 3;
			this.AddressOffsetTextBox.Text = "0x0000";
			this.AddressOffsetTextBox.TextChanged += new System.EventHandler(this.AddressOffsetTextBox_TextChanged);
			// 
			// StateSelectionLabel
			// 
			this.StateSelectionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.StateSelectionLabel.AutoSize = true;
			this.StateSelectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.StateSelectionLabel.Location = new System.Drawing.Point(236, 22);
			this.StateSelectionLabel.Name = "StateSelectionLabel";
			this.StateSelectionLabel.Size = new System.Drawing.Size(79, 13);
			this.StateSelectionLabel.TabIndex = 2;
			this.StateSelectionLabel.Text = "State Selection";
			// 
			// StateSelectionComboBox
			// 
			this.StateSelectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.StateSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StateSelectionComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.StateSelectionComboBox.FormattingEnabled = true;
			this.StateSelectionComboBox.Items.AddRange(new object[] {
            "State 0",
            "State 1"});
			this.StateSelectionComboBox.Location = new System.Drawing.Point(383, 19);
			this.StateSelectionComboBox.MonitorModeDependent = true;
			this.StateSelectionComboBox.Name = "StateSelectionComboBox";
			this.StateSelectionComboBox.Size = new System.Drawing.Size(121, 21);
			this.StateSelectionComboBox.TabIndex = 1;
			this.StateSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.StateSelectionComboBox_SelectedIndexChanged);
			// 
			// RegisterEditorControlDualPulsing
			// 
			this.AutoSize = true;
			this.Controls.Add(this.RegisterEditorGroupBox);
			this.Name = "RegisterEditorControlDualPulsing";
			this.Size = new System.Drawing.Size(526, 140);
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
