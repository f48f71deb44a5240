/*
 * Reads and writes the user card setpoint input settings of an IUserCardSetpointInput device. The
 * Input box is filled from the onboard ADC data by its own Read button. Gain and offset are read
 * from the memory picked in Source and sent to the memory picked in Destination. Successful reads
 * and sends update the current fields. Every value or selection change calls CheckFields, which
 * marks mismatches in bold. Read runs both device reads, input first.
 */
using VFP.Forms.Common;
using VFP.Forms.Technical;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;


namespace VFP.Forms.Technical.UserCard
{
	/// <summary>
	/// Service panel for the user card setpoint input. The current fields hold the gain, offset,
	/// source and destination last confirmed by the device, and CheckFields compares the controls
	/// against them.
	/// </summary>
	public class UserCardSetpointInputControl : System.Windows.Forms.UserControl,ITechnicalPageControl
	{
		#region Construction and Destruction
		/// <summary>
		/// Leaves device null, and every read and send calls through it, so only the device
		/// constructor gives a working panel.
		/// </summary>
		public UserCardSetpointInputControl()    {
			InitializeComponent();

			// Moving from -1 to 0 raises SelectedIndexChanged, so CheckFields runs; index 0
			// matches the zeroed current fields and all fonts start regular.
			SourceComboBox.SelectedIndex	= 0;
			DestinationComboBox.SelectedIndex = 0;
		}

		public UserCardSetpointInputControl(IUserCardSetpointInput _device)
		{
			InitializeComponent();
			device = _device;

			SourceComboBox.SelectedIndex	  = 0;
			DestinationComboBox.SelectedIndex = 0;
		}
		#endregion

		#region Methods
		public virtual void Read()
		{
			// The two reads are independent: a nonzero code from the first still lets the second
			// run.
			ReadSetpointInput();
			ReadGainOffset();
		}
		protected virtual void ReadSetpointInput()
		{
            // Empty start value, passed by ref so the call can return a new array.
            byte[] pnData = new byte[0];

            // Only a zero return code is acted on; otherwise InputTextBox keeps its previous text.
            int returnCode = device.GetSPIMotherboardOnboardADCData(ref pnData);

            if(returnCode == 0)
            {
                // Reads bytes 8 and 9 in machine byte order, so the reply must hold at least 10
                // bytes or BitConverter throws. On little-endian Windows, 0x34, 0x12 give 4660.
                UInt16 testData = BitConverter.ToUInt16(pnData, 8);
                InputTextBox.Text = testData.ToString();
            }
		}

        protected virtual void ReadGainOffset()
        {
            // SelectedIndex is -1 with nothing selected, and Convert.ToUInt16(-1) throws
            // OverflowException.
            if (SourceComboBox.SelectedIndex < 0)
            {
                return;
            }

            // The index selects the memory in combo box item order: 0 RAM, 1 EEPROM.
            int returnCode = device.GetUserCardSetpointInputGainOffset(System.Convert.ToUInt16(SourceComboBox.SelectedIndex), ref currentGain, ref currentOffset);
            if (returnCode == 0)
            {
                // Assigning Value raises ValueChanged only when it differs, which reruns
                // CheckFields against the values just read.
                GainNumUpDown.Value = currentGain;
                OffsetNumUpDown.Value = currentOffset;
                currentSource = System.Convert.ToUInt16(SourceComboBox.SelectedIndex);
            }
        }

        protected virtual void SendGainOffset()
        {
            // An unselected destination sends nothing, for the same conversion reason as in
            // ReadGainOffset.
            if (DestinationComboBox.SelectedIndex < 0)
            {
                return;
            }

            // Index 0 writes RAM, 1 writes RAM and EEPROM. Both boxes are limited to
            // -32767..32767, inside Int16 range.
            int returnCode = device.SetUserCardSetpointInputGainOffset(System.Convert.ToUInt16(DestinationComboBox.SelectedIndex), System.Convert.ToInt16(GainNumUpDown.Value), System.Convert.ToInt16(OffsetNumUpDown.Value));
            // The current fields change only on success, so after a failed send the changed
            // controls stay bold.
            if (returnCode == 0)
            {
                // Stored from the converted box values, so later CheckFields comparisons match
                // exactly what was sent.
                currentGain = System.Convert.ToInt16(GainNumUpDown.Value);
                currentOffset = System.Convert.ToInt16(OffsetNumUpDown.Value);
                currentDest = System.Convert.ToUInt16(DestinationComboBox.SelectedIndex);

                // Reset directly, since updating the current fields raises no event that would run
                // CheckFields.
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Bold marks a value that differs from the device state last read or sent. Send turns bold
        /// for a gain, offset or destination change; Read turns bold when the source differs.
        /// </summary>
        protected virtual void CheckFields()
        {
            // Gathers gain, offset and destination differences; only the Send button shows the
            // destination one.
            bool changed = false;

            // Int16 widens to decimal for the comparison: a gain of 100 against a box Value of 100
            // is equal, and 101 is not.
            if (currentGain != GainNumUpDown.Value)
            {
                changed = true;
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
            }
            if (currentOffset != OffsetNumUpDown.Value)
            {
                changed = true;
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
            }
            // For example, currentDest 0 with RAM & EEPROM selected (index 1) counts as a change.
            if (currentDest != DestinationComboBox.SelectedIndex)
            {
                changed = true;
            }

            if (changed )
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
            }

            // A source difference bolds only the Read button and never counts toward the Send
            // button.
            if (currentSource != SourceComboBox.SelectedIndex)
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
            }
            else
            {
                GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
            }
        }
        #endregion

        #region Event Handlers		
		/// <summary>
		/// Reads the ADC input only; gain and offset have their own Read button.
		/// </summary>
		protected virtual void SetpointReadButton_Click(object sender, System.EventArgs e)
		{
			ReadSetpointInput();
		}

		/// <summary>
		/// Sends whatever the boxes hold, even when nothing is bold.
		/// </summary>
		protected virtual void GainOffsetSendButton_Click(object sender, System.EventArgs e)
		{
			SendGainOffset();
		}

		protected virtual void GainNumUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			CheckFields();
		}

		protected virtual void OffsetNumUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			CheckFields();
		}

		protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CheckFields();
		}

		/// <summary>
		/// Selecting a new source reads nothing; the user must press Read, which its bold font
		/// signals.
		/// </summary>
		protected virtual void SourceComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			CheckFields();
		}

		protected virtual void GainOffsetReadButton_Click(object sender, System.EventArgs e)
		{
			ReadGainOffset();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Generated Code
		private void InitializeComponent()
		{
            this.UserCardSetpointInputGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
            this.GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GainLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointReadButton = new VFP.Forms.BaseControls.AEButton();
            this.InputTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.InputLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserCardSetpointInputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // UserCardSetpointInputGroupBox
            // 
            this.UserCardSetpointInputGroupBox.Controls.Add(this.GainOffsetReadButton);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.GainOffsetSendButton);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.SourceLabel);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.DestinationLabel);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.SourceComboBox);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.DestinationComboBox);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.OffsetNumUpDown);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.OffsetLabel);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.GainNumUpDown);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.GainLabel);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.SetpointReadButton);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.InputTextBox);
            this.UserCardSetpointInputGroupBox.Controls.Add(this.InputLabel);
            this.UserCardSetpointInputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardSetpointInputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardSetpointInputGroupBox.Name = "UserCardSetpointInputGroupBox";
            this.UserCardSetpointInputGroupBox.Size = new System.Drawing.Size(550, 112);
            this.UserCardSetpointInputGroupBox.TabIndex = 0;
            this.UserCardSetpointInputGroupBox.TabStop = false;
            this.UserCardSetpointInputGroupBox.Text = "User Card Setpoint Input";
            // 
            // GainOffsetReadButton
            // 
            this.GainOffsetReadButton.Location = new System.Drawing.Point(457, 81);
            this.GainOffsetReadButton.Name = "GainOffsetReadButton";
            this.GainOffsetReadButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetReadButton.TabIndex = 12;
            this.GainOffsetReadButton.Text = "Read";
            this.GainOffsetReadButton.UseVisualStyleBackColor = false;
            this.GainOffsetReadButton.Click += new System.EventHandler(this.GainOffsetReadButton_Click);
            // 
            // GainOffsetSendButton
            // 
            this.GainOffsetSendButton.Location = new System.Drawing.Point(457, 52);
            this.GainOffsetSendButton.Name = "GainOffsetSendButton";
            this.GainOffsetSendButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetSendButton.TabIndex = 11;
            this.GainOffsetSendButton.Text = "Send";
            this.GainOffsetSendButton.UseVisualStyleBackColor = false;
            this.GainOffsetSendButton.Click += new System.EventHandler(this.GainOffsetSendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(242, 83);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 10;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Location = new System.Drawing.Point(242, 56);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 9;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(308, 80);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 8;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(308, 53);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // OffsetNumUpDown
            // 
            this.OffsetNumUpDown.Location = new System.Drawing.Point(451, 26);
            this.OffsetNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.OffsetNumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.OffsetNumUpDown.MonitorModeDependent = false;
            this.OffsetNumUpDown.Name = "OffsetNumUpDown";
            this.OffsetNumUpDown.Size = new System.Drawing.Size(81, 20);
            this.OffsetNumUpDown.TabIndex = 6;
            this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.AutoSize = true;
            this.OffsetLabel.Location = new System.Drawing.Point(410, 29);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(35, 13);
            this.OffsetLabel.TabIndex = 5;
            this.OffsetLabel.Text = "Offset";
            // 
            // GainNumUpDown
            // 
            this.GainNumUpDown.Location = new System.Drawing.Point(308, 26);
            this.GainNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.GainNumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.GainNumUpDown.MonitorModeDependent = false;
            this.GainNumUpDown.Name = "GainNumUpDown";
            this.GainNumUpDown.Size = new System.Drawing.Size(81, 20);
            this.GainNumUpDown.TabIndex = 4;
            this.GainNumUpDown.ValueChanged += new System.EventHandler(this.GainNumUpDown_ValueChanged);
            // 
            // GainLabel
            // 
            this.GainLabel.AutoSize = true;
            this.GainLabel.Location = new System.Drawing.Point(242, 28);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new System.Drawing.Size(29, 13);
            this.GainLabel.TabIndex = 3;
            this.GainLabel.Text = "Gain";
            // 
            // SetpointReadButton
            // 
            this.SetpointReadButton.Location = new System.Drawing.Point(120, 52);
            this.SetpointReadButton.Name = "SetpointReadButton";
            this.SetpointReadButton.Size = new System.Drawing.Size(75, 23);
            this.SetpointReadButton.TabIndex = 2;
            this.SetpointReadButton.Text = "Read";
            this.SetpointReadButton.UseVisualStyleBackColor = false;
            this.SetpointReadButton.Click += new System.EventHandler(this.SetpointReadButton_Click);
            // 
            // InputTextBox
            // 
            this.InputTextBox.BackColor = System.Drawing.Color.Linen;
            this.InputTextBox.Location = new System.Drawing.Point(95, 26);
            this.InputTextBox.MonitorModeDependent = false;
            this.InputTextBox.Name = "InputTextBox";
            this.InputTextBox.ReadOnly = true;
            this.InputTextBox.Size = new System.Drawing.Size(100, 20);
            this.InputTextBox.TabIndex = 1;
            // 
            // InputLabel
            // 
            this.InputLabel.AutoSize = true;
            this.InputLabel.Location = new System.Drawing.Point(16, 29);
            this.InputLabel.Name = "InputLabel";
            this.InputLabel.Size = new System.Drawing.Size(31, 13);
            this.InputLabel.TabIndex = 0;
            this.InputLabel.Text = "Input";
            // 
            // UserCardSetpointInputBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.UserCardSetpointInputGroupBox);
            this.Name = "UserCardSetpointInputBaseControl";
            this.Size = new System.Drawing.Size(550, 112);
            this.UserCardSetpointInputGroupBox.ResumeLayout(false);
            this.UserCardSetpointInputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Member Variables
		/// <summary>
		/// Protected so a subclass can reach the controls and the current fields from its
		/// overrides.
		/// </summary>
		protected Forms.BaseControls.AEGroupBox UserCardSetpointInputGroupBox;
		protected Forms.BaseControls.AEButton GainOffsetReadButton;
		protected Forms.BaseControls.AEButton GainOffsetSendButton;
		protected Forms.BaseControls.AELabel SourceLabel;
		protected Forms.BaseControls.AELabel DestinationLabel;
		protected Forms.BaseControls.AEComboBox SourceComboBox;
		protected Forms.BaseControls.AEComboBox DestinationComboBox;
		protected Forms.BaseControls.AENumericUpDown OffsetNumUpDown;
		protected Forms.BaseControls.AELabel OffsetLabel;
		protected Forms.BaseControls.AENumericUpDown GainNumUpDown;
		protected Forms.BaseControls.AELabel GainLabel;
		protected Forms.BaseControls.AEButton SetpointReadButton;
		protected Forms.BaseControls.AETextBox InputTextBox;
		protected Forms.BaseControls.AELabel InputLabel;

		private IUserCardSetpointInput device;

		/// <summary>
		/// Zero by default, matching the boxes' starting Value of 0 and the index 0 the constructor
		/// selects, so nothing starts bold.
		/// </summary>
		protected System.Int16  		currentGain;
		protected System.Int16  		currentOffset;
		protected System.UInt16 		currentSource;
		protected System.UInt16 		currentDest;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		#endregion

	}
}
