using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// A <see cref="SetpointDualLevelPulsingControl"/> with a current regulation setpoint
	/// </summary>
	public class SetpointPowerAndCurrentDualLevelPulsingControl : SetpointDualLevelPulsingControl
	{
		/// <summary>
		/// Kept in its own field so the current setpoint and MaxCurrentLimit calls reach the
		/// derived interface rather than the base device.
		/// </summary>
		private ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation device;

		#region Constructors

		/// <summary>
		/// Initializes the control for use in the designer only
		/// </summary>
		public SetpointPowerAndCurrentDualLevelPulsingControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the control for use with the specified device
		/// </summary>
		/// <param name="_device">The device is being controlled</param>
		public SetpointPowerAndCurrentDualLevelPulsingControl(ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation _device) : base(_device)
		{
			//This call is required for the designer
			InitializeComponent();

			//Remember the device
			this.device = _device;

			//Unsubscribed from this event when this control is disposed, since this control will be gone.
			device.MaxCurrentLimitChanged += Device_MaxCurrentLimitChanged;
			
			//The regulation mode does not affect the bounds of this control
			device.RegulationModeChanged -= Device_RegulationModeChanged;

			//Properly set the NumericUpDown and ScrollBar bounds
			SetupBounds();
		}

		#endregion

		#region Methods

		/// <inheritdoc/>
		protected override void SetupBounds()
		{
			// The designer-only constructor never sets the device, so SetupBounds does nothing
			// there.
			if (device == null)
			{
				return;
			}

			//suspend events
			ReadFlag = true;

			//set up setpoint value bounds
			if (device.Features.HALO)
			{
				//ex. 956.2 -> 9562
				SetpointMultiplier = 10;
				// SetpointMultiplier sets the scrollbar-to-display ratio: with 10 and one decimal
				// place, a scrollbar value of 9562 shows as 956.2 W.
				SetpointNumUpDown.DecimalPlaces = 1;

				//change scrollbar steps to accommodate the decimals
				SetpointScrollbar.SmallChange = 10;
				SetpointScrollbar.LargeChange = 1000;
			}
			else
			{
				SetpointMultiplier = 1;
				SetpointNumUpDown.DecimalPlaces = 0;

				//change scrollbar steps to accommodate the decimals
				SetpointScrollbar.SmallChange = 1;
				SetpointScrollbar.LargeChange = 100;
			}

			//use MaxPower instead of MaxOutputPowerWatts as MaxOutputPower is not necessarily enforced as an upper bound.
			//This needs to be checked before the user can turn the RF on.
			SetpointNumUpDown.Maximum = device.MaxPower;
			// The scrollbar works in scaled units, so its maximum is MaxPower times the
			// multiplier, e.g. 1000 W gives 10000.
			SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;

			//set up current setpoint value bounds
			//read current limit directly, regardless of regulation mode
			CurrentSetpointNumUpDown.Maximum = (decimal)device.MaxCurrentLimit / 100M;
			CurrentSetpointScrollbar.Maximum = (int)device.MaxCurrentLimit;

			//resume events
			ReadFlag = false;
		}

		/// <summary>
		/// Reconfigures the bounds when the maximum current limit changes
		/// </summary>
		protected virtual void Device_MaxCurrentLimitChanged(object sender, EventArgs e)
		{
			SetupBounds();
		}

		/// <inheritdoc />
		protected override void Read()
		{
			byte[] snapshotbuffer;

			//we can't read current limit in power regulation mode.
			if (device.GetSnapshotValue(SnapshotVars.ControlMode, out snapshotbuffer))
			{
				// A control mode value of 4 skips the whole read, leaving both the power and the
				// current setpoint at their last shown values.
				if (snapshotbuffer[0] == 4)
				{
					return;
				}
			}

			// ReadFlag stops the value-change handlers from sending the values just read back to
			// the device.
			ReadFlag = true;

			// A nonzero return leaves that scrollbar unchanged; the power and current reads are
			// independent, so one can update while the other does not.
			if (device.GetPowerSetpoint(State, out uint setpoint) == 0)
			{
				// The raw setpoint is already in scaled units and goes straight onto the
				// scrollbar.
				SetpointScrollbar.Value = (int)setpoint;
			}

			if (device.GetCurrentSetpoint(State, out setpoint) == 0)
			{
				CurrentSetpointScrollbar.Value = (int)setpoint;
			}

			ReadFlag = false;
		}
		
		/// <summary>
		/// Called when the user changes the current limit setpoint
		/// </summary>
		protected virtual void CurrentSetpointScrollbar_Scroll(object sender, ScrollEventArgs e)
		{
			//prevent an endless loop
			if (CurrentSetpointScrollbar.Value == CurrentSetpointNumUpDown.Value * 100)
			{
				return;
			}

			// Scrollbar units are hundredths of an amp: 1250 shows as 12.50.
			CurrentSetpointNumUpDown.Value = CurrentSetpointScrollbar.Value / 100M;

			if (!ReadFlag)
			{
				device.SetCurrentSetpoint(State, (uint)CurrentSetpointScrollbar.Value);
			}

			// The timestamp is set even when ReadFlag kept the value from being sent.
			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// Called when the user changes the current limit setpoint
		/// </summary>
		private void CurrentSetpointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			//prevent an endless loop
			if (CurrentSetpointScrollbar.Value == CurrentSetpointNumUpDown.Value * 100)
			{
				return;
			}

			// Converts back to hundredths, e.g. 12.50 A becomes 1250; the updated scrollbar then
			// returns early from its own handler.
			CurrentSetpointScrollbar.Value = (int)(CurrentSetpointNumUpDown.Value * 100);

			if (!ReadFlag)
			{
				device.SetCurrentSetpoint(State, (uint)(CurrentSetpointNumUpDown.Value * 100));
			}

			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			if (disposing && (device != null))
			{
				device.MaxCurrentLimitChanged -= Device_MaxCurrentLimitChanged;
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components = null;
		private AELabel AmpsLabel;
		private AENumericUpDown CurrentSetpointNumUpDown;
		private AEScrollBar CurrentSetpointScrollbar;
		private AELabel CurrentSetpointLabel;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.CurrentSetpointLabel = new VFP.Forms.BaseControls.AELabel();
			this.CurrentSetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
			this.CurrentSetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.AmpsLabel = new VFP.Forms.BaseControls.AELabel();
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
			this.MainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointNumUpDown)).BeginInit();
			this.SuspendLayout();
			//
			//SetpointLabel
			//
			this.SetpointLabel.Size = new System.Drawing.Size(90, 15);
			this.SetpointLabel.Text = "Power Setpoint";
			//
			//SetpointNumUpDown
			//
			this.SetpointNumUpDown.Location = new System.Drawing.Point(227, 26);
			//
			//SetpointScrollbar
			//
			this.SetpointScrollbar.Location = new System.Drawing.Point(9, 27);
			//
			//SetpointUnitLabel
			//
			this.SetpointUnitLabel.Location = new System.Drawing.Point(308, 26);
			//
			//MainGroupBox
			//
			this.MainGroupBox.Controls.Add(this.AmpsLabel);
			this.MainGroupBox.Controls.Add(this.CurrentSetpointNumUpDown);
			this.MainGroupBox.Controls.Add(this.CurrentSetpointScrollbar);
			this.MainGroupBox.Controls.Add(this.CurrentSetpointLabel);
			this.MainGroupBox.Size = new System.Drawing.Size(370, 107);
			this.MainGroupBox.Controls.SetChildIndex(this.CurrentSetpointLabel, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.SetpointLabel, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.SetpointScrollbar, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.SetpointNumUpDown, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.SetpointUnitLabel, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.CurrentSetpointScrollbar, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.CurrentSetpointNumUpDown, 0);
			this.MainGroupBox.Controls.SetChildIndex(this.AmpsLabel, 0);
			//
			//CurrentSetpointLabel
			//
			this.CurrentSetpointLabel.AutoSize = true;
			this.CurrentSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CurrentSetpointLabel.Location = new System.Drawing.Point(6, 49);
			this.CurrentSetpointLabel.Name = "CurrentSetpointLabel";
			this.CurrentSetpointLabel.Size = new System.Drawing.Size(95, 15);
			this.CurrentSetpointLabel.TabIndex = 52;
			this.CurrentSetpointLabel.Text = "Current Setpoint";
			//
			//CurrentSetpointScrollbar
			//
			this.CurrentSetpointScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.CurrentSetpointScrollbar.LargeChange = 100;
			this.CurrentSetpointScrollbar.Location = new System.Drawing.Point(9, 67);
			this.CurrentSetpointScrollbar.MonitorModeDependent = false;
			this.CurrentSetpointScrollbar.Name = "CurrentSetpointScrollbar";
			this.CurrentSetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
			this.CurrentSetpointScrollbar.Size = new System.Drawing.Size(215, 19);
			this.CurrentSetpointScrollbar.TabIndex = 53;
			this.CurrentSetpointScrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CurrentSetpointScrollbar_Scroll);
			//
			//CurrentSetpointNumUpDown
			//
			this.CurrentSetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CurrentSetpointNumUpDown.DecimalPlaces = 2;
			this.CurrentSetpointNumUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.CurrentSetpointNumUpDown.Location = new System.Drawing.Point(227, 67);
			this.CurrentSetpointNumUpDown.MonitorModeDependent = false;
			this.CurrentSetpointNumUpDown.Name = "CurrentSetpointNumUpDown";
			this.CurrentSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.CurrentSetpointNumUpDown.Size = new System.Drawing.Size(75, 20);
			this.CurrentSetpointNumUpDown.TabIndex = 54;
			this.CurrentSetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.CurrentSetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.CurrentSetpointNumUpDown.ValueChanged += new System.EventHandler(this.CurrentSetpointNumUpDown_ValueChanged);
			//
			//AmpsLabel
			//
			this.AmpsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AmpsLabel.AutoSize = true;
			this.AmpsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.AmpsLabel.Location = new System.Drawing.Point(308, 69);
			this.AmpsLabel.Name = "AmpsLabel";
			this.AmpsLabel.Size = new System.Drawing.Size(33, 13);
			this.AmpsLabel.TabIndex = 55;
			this.AmpsLabel.Text = "Amps";
			//
			//SetpointPowerAndCurrentDualLevelPulsingControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetpointPowerAndCurrentDualLevelPulsingControl";
			this.Size = new System.Drawing.Size(370, 107);
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
			this.MainGroupBox.ResumeLayout(false);
			this.MainGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
