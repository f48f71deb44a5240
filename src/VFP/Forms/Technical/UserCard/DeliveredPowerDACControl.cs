/*
 * A WinForms user control that shows and sets the delivered power of one DAC channel on an
 * IDeliveredPowerDAC device, and reads and sends a gain/offset pair for it. The power scrollbar
 * and numeric field mirror each other, and user changes to either are written to the device at
 * Channel. Gain and offset are read from the source picked in SourceComboBox and sent to the
 * destination picked in DestinationComboBox. The current* fields hold the last values the device
 * accepted, and CheckFields bolds any control that differs from them so a pending read or send
 * stands out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace VFP.Forms.Technical.UserCard
{
	// This class provides the basic necessary fields and properties to support
	// controlling a user card for delivered power functions. Its members are virtual
	// so that derived controls can adapt the behaviour.
	public class DeliveredPowerDACControl : UserControl, ITechnicalPageControl, ICalibrationModeDependentControl
	{
		/// <summary>
		/// Set only by the device constructor and still null after the parameterless one, yet every
		/// device call in this class goes through it.
		/// </summary>
		private IDeliveredPowerDAC device;

		/// <summary>
		/// Last gain and offset the device returned or accepted; CheckFields compares the numeric
		/// fields against them.
		/// </summary>
		protected short currentGain;
		protected short currentOffset;
		/// <summary>
		/// Source index of the last successful read and destination index of the last successful
		/// send; both start at 0, matching the combo boxes set to index 0 below, so neither button
		/// starts bold.
		/// </summary>
		protected ushort currentSource;
		protected ushort currentDest;

		private System.ComponentModel.IContainer components;

		// The following field should be assigned to as opposed to reading from the control directly
		// for all cases where we are concerned with the actual value regardless of what happens later to the control 
		//
		public byte Channel { get; set; }

		/// <summary>
		/// True while ReadDeliveredPower updates PowerNumUpDown, so the ValueChanged handlers sync
		/// the scrollbar without writing the value back to the device.
		/// </summary>
		protected bool readFlag { get; set; }

		// Constructor that only builds the layout, used for derived types that aren't ready to
		// attach a device.
		//
		public DeliveredPowerDACControl()
		{
			InitializeComponent();
		}

		// Sets up readout of delivered power and the gain / offset controls for the given device.
		// Since we have a single scrollbar, we only expect to use this with a single DAC channel.
		//
		public DeliveredPowerDACControl(IDeliveredPowerDAC _device)
		{
			InitializeComponent();


			device = _device;
			// Setting the index raises SelectedIndexChanged, which runs CheckFields.
			SourceComboBox.SelectedIndex = 0;
			DestinationComboBox.SelectedIndex = 0; ;

			DeliveredPowerDACControlGroupBox.Text = "Delivered Power DAC"; // subclasses will probably provide
																		   // more info if needed.
		}

		// Read in the state of the system. Populate fields as above.
		//
		public virtual void Read()
		{
			ReadDeliveredPower();
			ReadGainOffset();
		}

		// Read delivered power data
		//
		protected virtual void ReadDeliveredPower()
		{
			readFlag = true;

			ushort data = 0;

			// Only a result of 0 updates the field; any other result leaves it alone. For data
			// 1200, the numeric field becomes 1200, its handler moves the scrollbar to 1200, and
			// the scrollbar handler finds them equal and stops, with nothing written.
			if (device.GetDACState(2, Channel, ref data) == 0)
			{
				PowerNumUpDown.Value = data;
			}

			readFlag = false;
		}

		// Read Gain / Offset values
		//
		protected virtual void ReadGainOffset()
		{
			// An index of -1 means no selection, so nothing is read.
			if (SourceComboBox.SelectedIndex < 0)
			{
				return;
			}

			// currentGain and currentOffset are filled before the fields are set, so the
			// CheckFields calls raised by those sets see matching values and leave gain and offset
			// regular.
			if (device.GetUserCardDeliveredPowerGainOffset((ushort)SourceComboBox.SelectedIndex, ref currentGain, ref currentOffset) == 0)
			{
				GainNumUpDown.Value = currentGain;
				OffsetNumUpDown.Value = currentOffset;
				currentSource = (ushort)SourceComboBox.SelectedIndex;
			}
		}

		
		/// <summary>
		/// Writes the gain and offset fields to the selected destination, and only on a result of 0
		/// records them as current and clears the bold fonts.
		/// </summary>
		protected virtual void SendGainOffset()
		{
			if (DestinationComboBox.SelectedIndex < 0)
			{
				return;
			}

			if (device.SetUserCardDeliveredPowerGainOffset((ushort)DestinationComboBox.SelectedIndex, (short)GainNumUpDown.Value, (short)OffsetNumUpDown.Value) == 0)
			{
				currentGain = (short)GainNumUpDown.Value;
				currentOffset = (short)OffsetNumUpDown.Value;
				currentDest = (ushort)DestinationComboBox.SelectedIndex;

				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
			}
		}

		// Updates the fonts for the buttons to reflect the bold/not state
		//
		protected virtual void CheckFields()
		{
			// Gain or offset differing bolds that field and Send, a changed destination bolds only
			// Send, and a changed source bolds Read. For example, with currentGain 10 and the gain
			// field at 12, the gain field and Send turn bold.
			bool needToWrite = false;

			if ((decimal)currentGain != GainNumUpDown.Value)
			{
				needToWrite = true;
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				GainNumUpDown.Font = new Font(GainNumUpDown.Font, FontStyle.Regular);
			}

			if ((decimal)currentOffset != OffsetNumUpDown.Value)
			{
				needToWrite = true;
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				OffsetNumUpDown.Font = new Font(OffsetNumUpDown.Font, FontStyle.Regular);
			}

			if (currentDest != DestinationComboBox.SelectedIndex)
			{
				needToWrite = true;
			}

			if (needToWrite)
			{
				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Bold);
			}
			else
			{
				GainOffsetSendButton.Font = new Font(GainOffsetSendButton.Font, FontStyle.Regular);
			}

			if (currentSource != SourceComboBox.SelectedIndex)
			{
				GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Bold);
			}
			else
			{
				GainOffsetReadButton.Font = new Font(GainOffsetReadButton.Font, FontStyle.Regular);
			}
		}

		// Various events for all of the buttons and code
		//
		#region EventHandlers

		protected virtual void PowerReadButton_Click(object sender, EventArgs e)
		{
			ReadDeliveredPower();
		}

		protected virtual void GainOffsetSendButton_Click(object sender, EventArgs e)
		{
			SendGainOffset();
		}

		protected virtual void GainNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		protected virtual void OffsetNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFields();
		}

		protected virtual void PowerScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The inequality test stops the two mirrored controls from looping. Moving the
			// scrollbar to 500 sets the numeric field to 500, its handler sees equal values and
			// returns, so the device is written once.
			if ((decimal)PowerScrollBar.Value != PowerNumUpDown.Value)
			{
				PowerNumUpDown.Value = PowerScrollBar.Value;
				if (!readFlag)
				{
					// Writes go to the Channel property, the same channel that ReadDeliveredPower
					// reads.
					device.SetDACState(2, Channel, (ushort)PowerScrollBar.Value);
				}
			}
		}

		protected virtual void PowerNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if ((decimal)PowerScrollBar.Value != PowerNumUpDown.Value)
			{
				PowerScrollBar.Value = (int)PowerNumUpDown.Value;
				if (!readFlag)
				{
					device.SetDACState(2, Channel, (ushort)PowerNumUpDown.Value);
				}
			}
		}

		private void GainOffsetReadButton_Click(object sender, EventArgs e)
		{
			ReadGainOffset();
		}
		#endregion

		// Implements the ICalibrationModeDependentControl. We're just going to have to enable
		// or disable the Power Scrollbar and its numeric field for now.
		//
		public virtual void AdjustCalibrationMode(ushort mode)
		{
			// Mode 0 disables manual power changes; any other mode enables them.
			if (mode == 0)
			{
				PowerScrollBar.Enabled = false;
				PowerNumUpDown.Enabled = false;
			}
			else
			{
				PowerScrollBar.Enabled = true;
				PowerNumUpDown.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Power spans 0 to 65535 on both controls, matching the ushort casts. Gain and offset span
		/// -32767 to 32767 (the negative minimum is set through the decimal sign flag), which fits
		/// the short casts. The combo box item order gives the index passed to the device.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DeliveredPowerDACControlGroupBox = new BaseControls.AEGroupBox();
			this.PowerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.PowerScrollBar = new VFP.Forms.BaseControls.AEScrollBar();
			this.GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
			this.GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
			this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
			this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
			this.SourceComboBox = new BaseControls.AEComboBox();
			this.DestinationComboBox = new BaseControls.AEComboBox();
			this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
			this.GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.GainLabel = new VFP.Forms.BaseControls.AELabel();
			this.PowerReadButton = new VFP.Forms.BaseControls.AEButton();
			this.DeliveredPowerDACControlGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// DeliveredPowerDACControlGroupBox
			// 
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.PowerNumUpDown);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.PowerScrollBar);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.GainOffsetReadButton);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.GainOffsetSendButton);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.SourceLabel);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.DestinationLabel);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.SourceComboBox);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.DestinationComboBox);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.OffsetNumUpDown);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.OffsetLabel);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.GainNumUpDown);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.GainLabel);
			this.DeliveredPowerDACControlGroupBox.Controls.Add(this.PowerReadButton);
			this.DeliveredPowerDACControlGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DeliveredPowerDACControlGroupBox.Location = new System.Drawing.Point(0, 0);
			this.DeliveredPowerDACControlGroupBox.Name = "DeliveredPowerDACControlGroupBox";
			this.DeliveredPowerDACControlGroupBox.Size = new System.Drawing.Size(550, 112);
			this.DeliveredPowerDACControlGroupBox.TabIndex = 0;
			this.DeliveredPowerDACControlGroupBox.TabStop = false;
			this.DeliveredPowerDACControlGroupBox.Text = "Delivered Power DAC Control";
			// 
			// PowerNumUpDown
			// 
			this.PowerNumUpDown.Location = new System.Drawing.Point(138, 26);
			this.PowerNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.PowerNumUpDown.MonitorModeDependent = false;
			this.PowerNumUpDown.Name = "PowerNumUpDown";
			this.PowerNumUpDown.Size = new System.Drawing.Size(75, 20);
			this.PowerNumUpDown.TabIndex = 14;
			this.PowerNumUpDown.ValueChanged += new System.EventHandler(this.PowerNumUpDown_ValueChanged);
			// 
			// PowerScrollBar
			// 
			this.PowerScrollBar.LargeChange = 100;
			this.PowerScrollBar.Location = new System.Drawing.Point(6, 26);
			this.PowerScrollBar.Maximum = 65535;
			this.PowerScrollBar.MonitorModeDependent = false;
			this.PowerScrollBar.Name = "PowerScrollBar";
			this.PowerScrollBar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
			this.PowerScrollBar.Size = new System.Drawing.Size(126, 19);
			this.PowerScrollBar.TabIndex = 13;
			this.PowerScrollBar.ValueChanged += new System.EventHandler(this.PowerScrollBar_ValueChanged);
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
			// PowerReadButton
			// 
			this.PowerReadButton.Location = new System.Drawing.Point(138, 52);
			this.PowerReadButton.Name = "PowerReadButton";
			this.PowerReadButton.Size = new System.Drawing.Size(75, 23);
			this.PowerReadButton.TabIndex = 2;
			this.PowerReadButton.Text = "Read";
			this.PowerReadButton.UseVisualStyleBackColor = false;
			this.PowerReadButton.Click += new System.EventHandler(this.PowerReadButton_Click);
			// 
			// DeliveredPowerDACControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.DeliveredPowerDACControlGroupBox);
			this.Name = "DeliveredPowerDACControl";
			this.Size = new System.Drawing.Size(550, 112);
			this.DeliveredPowerDACControlGroupBox.ResumeLayout(false);
			this.DeliveredPowerDACControlGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Protected so derived controls can relabel or rearrange the layout.
		/// </summary>
		protected BaseControls.AEGroupBox DeliveredPowerDACControlGroupBox;
		protected BaseControls.AEButton GainOffsetReadButton;
		protected BaseControls.AEButton GainOffsetSendButton;
		protected BaseControls.AELabel SourceLabel;
		protected BaseControls.AELabel DestinationLabel;
		protected BaseControls.AEComboBox SourceComboBox;
		protected BaseControls.AEComboBox DestinationComboBox;
		protected BaseControls.AENumericUpDown OffsetNumUpDown;
		protected BaseControls.AELabel OffsetLabel;
		protected BaseControls.AENumericUpDown GainNumUpDown;
		protected BaseControls.AELabel GainLabel;
		protected BaseControls.AEButton PowerReadButton;
		protected BaseControls.AEScrollBar PowerScrollBar;
		protected BaseControls.AENumericUpDown PowerNumUpDown;
	}
}
