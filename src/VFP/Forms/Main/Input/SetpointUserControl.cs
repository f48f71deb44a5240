/*
 * Lets the user view and change a device setpoint through a scroll bar and a numeric box kept in
 * step, and sends the user's changes to the device. The scroll bar holds the raw setpoint, and the
 * numeric box shows that value divided by SetpointMultiplier. SetupBounds chooses the multiplier,
 * the unit label and both maximums from the regulation mode and the HALO feature. ReadFlag is
 * raised while bounds or a device reading are written to the controls, so the change handlers do
 * not send them back. UpdateControl reads the setpoint snapshot only after 750 ms without changes
 * and while the scroll bar is not held.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Main.Input
{
	public class SetpointUserControl : UserControl, Common.ITimedUpdateControl
	{
		/// <summary>
		/// Only the second constructor sets this, and it also subscribes to the device's limit and
		/// mode events, which OnHandleDestroyed removes.
		/// </summary>
		ISetpoint device;

		IContainer components;
		protected VFP.Forms.BaseControls.AELabel SetpointLabel;
		protected VFP.Forms.BaseControls.AENumericUpDown SetpointNumUpDown;
		protected VFP.Forms.BaseControls.AEScrollBar SetpointScrollbar;
		protected VFP.Forms.BaseControls.AELabel SetpointUnitLabel;
		protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;

		/// <summary>
		/// Scroll bar units per numeric-box unit: 10 in power mode with HALO, otherwise 1. Example:
		/// a scroll value of 1234 shows as 123.4 Watts.
		/// </summary>
		protected int SetpointMultiplier { get; set; } = 1;
		/// <summary>
		/// Updated on any value change, including one made by Read, so a device reading also delays
		/// the next poll by 750 ms.
		/// </summary>
		protected DateTime ManualChangeTimestamp { get; set; }
		/// <summary>
		/// True between mouse down and mouse up on the scroll bar, so polling does not move the bar
		/// while the user holds it.
		/// </summary>
		protected bool ManualChangeFlag { get; set; }
		/// <summary>
		/// While true, value changes still update the controls but are not sent to the device.
		/// </summary>
		protected bool ReadFlag { get; set; }
		protected bool BoundsSetupFlag { get; set; }
		
		public SetpointUserControl()
		{
			InitializeComponent();
		}

		public SetpointUserControl(ISetpoint _device)
		{
			InitializeComponent();
			this.device = _device;

			device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
			device.RegulationModeChanged += Device_RegulationModeChanged;
			device.MaxExternalLimitChanged += Device_MaxExternalLimitChanged;
			
			SetupBounds();
		}
		
		protected virtual void SetupBounds()
		{
			ReadFlag = true;
			
			// FAST mode shows Volts up to MaxExternalLimit with one unit per scroll step; any
			// other mode shows Watts up to MaxPower.
			if(device.RegulationMode == RegulationModeOptions.FAST)
			{
				SetpointUnitLabel.Text = "Volts";
				SetpointNumUpDown.Maximum = device.MaxExternalLimit;
				SetpointScrollbar.Maximum = device.MaxExternalLimit;
				SetpointMultiplier = 1;
				SetpointNumUpDown.DecimalPlaces = 0;
				SetpointScrollbar.SmallChange = 1;
				SetpointScrollbar.LargeChange = 100;
			}
			else
			{
				SetpointUnitLabel.Text = "Watts";
				
				if(device.Features.HALO)
				{
					SetpointMultiplier = 10;
					SetpointNumUpDown.DecimalPlaces = 1;
					SetpointScrollbar.SmallChange = 10;
					SetpointScrollbar.LargeChange = 1000;
				}
				else
				{
					SetpointMultiplier = 1;
					SetpointNumUpDown.DecimalPlaces = 0;
					SetpointScrollbar.SmallChange = 1;
					SetpointScrollbar.LargeChange = 100;
				}
				
				// Only the scroll bar maximum is scaled: MaxPower 500 with HALO gives a numeric
				// maximum of 500 and a scroll maximum of 5000.
				SetpointNumUpDown.Maximum = device.MaxPower;
				SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;
			}

			ReadFlag = false;
		}

		protected virtual void Read()
		{
			byte[] bytes;
			
			//Disable This Control If In External Input Mode
			if(device.GetSnapshotValue(VFP.Devices.SnapshotVars.ControlMode, out bytes))
			{
				// In external control mode, Read returns before raising ReadFlag and leaves the
				// setpoint unread.
				if(bytes[0] == (int)ControlModeOptions.EXTERNAL)
				{
					return;
				}
			}
			
			ReadFlag = true;
			
			//Setpoint
			if(device.GetSnapshotValue(VFP.Devices.SnapshotVars.Setpoint, out bytes))
			{
				// The first two bytes are read as a UInt16 in the machine's byte order, already in
				// scroll bar units. Assigning the value raises SetpointScrollbar_ValueChanged,
				// which updates the numeric box.
				SetpointScrollbar.Value = BitConverter.ToUInt16(bytes, 0);
			}

			ReadFlag = false;
		}

		protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
		{
			SetupBounds();
		}

		protected virtual void Device_MaxExternalLimitChanged(object sender, EventArgs e)
		{
			SetupBounds();
		}

		/// <summary>
		/// This handler posts SetupBounds to the UI thread when called from another thread; the two
		/// limit handlers call SetupBounds on whichever thread raised the event.
		/// </summary>
		protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
		{
			if(InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() =>
				{
					SetupBounds();
				}));
				return;
			}

			SetupBounds();
		}

		protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
		{
			// This comparison stops the two handlers from echoing each other: the numeric box's
			// own handler then finds the values equal and returns.
			if(SetpointScrollbar.Value != (SetpointNumUpDown.Value * SetpointMultiplier))
			{
				// Example: with a multiplier of 10, a scroll value of 1234 sets the box to 123.4.
				SetpointNumUpDown.Value = (decimal)SetpointScrollbar.Value / (decimal)SetpointMultiplier;
				
				if(!ReadFlag)
				{
					device.SetSetpoint((ushort)SetpointScrollbar.Value);
				}
				
				ManualChangeTimestamp = DateTime.Now;
			}
		}
		
		protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if(SetpointScrollbar.Value != (SetpointNumUpDown.Value * SetpointMultiplier))
			{
				// The int cast drops any fraction below one scroll unit.
				SetpointScrollbar.Value = (int)(SetpointNumUpDown.Value * SetpointMultiplier);
				
				if(!ReadFlag)
				{
					device.SetSetpoint((ushort)(SetpointNumUpDown.Value * SetpointMultiplier));
				}
				
				ManualChangeTimestamp = DateTime.Now;
			}
		}

		/// <summary>
		/// Removing the subscriptions here stops the device from calling into a control whose
		/// handle is gone.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if(device != null)
			{
				device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
				device.RegulationModeChanged -= Device_RegulationModeChanged;
				device.MaxExternalLimitChanged -= Device_MaxExternalLimitChanged;
			}

			base.OnHandleDestroyed(e);
		}

		public virtual void UpdateControl()
		{
			// Polling is skipped within 750 ms of the last change and while the scroll bar is
			// held, so a device reading does not overwrite a value the user is still setting.
			if((DateTime.Now - ManualChangeTimestamp).TotalMilliseconds > 750)
			{
				if(!ManualChangeFlag)
				{
					// Read is posted to the UI thread because it writes to the controls.
					if(InvokeRequired)
					{
						BeginInvoke((MethodInvoker)(() =>
						{
							Read();
						}));
						return;
					}

					Read();
				}
			}
		}
		
		protected virtual void SetpointScrollbar_MouseDown(object sender, MouseEventArgs e)
		{
			ManualChangeFlag = true;
		}
		
		protected virtual void SetpointScrollbar_MouseUp(object sender, MouseEventArgs e)
		{
			ManualChangeFlag = false;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// SetupBounds, called from the device constructor, replaces these step sizes; the
		/// parameterless constructor keeps them.
		/// </summary>
		void InitializeComponent()
		{
			components = new Container();
			MainGroupBox = new BaseControls.AEGroupBox();
			SetpointUnitLabel = new BaseControls.AELabel();
			SetpointNumUpDown = new BaseControls.AENumericUpDown();
			SetpointScrollbar = new BaseControls.AEScrollBar();
			SetpointLabel = new BaseControls.AELabel();
			MainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
			SuspendLayout();
			//
			// MainGroupBox
			//
			MainGroupBox.BorderWidth = 1F;
			MainGroupBox.Controls.Add(SetpointUnitLabel);
			MainGroupBox.Controls.Add(SetpointNumUpDown);
			MainGroupBox.Controls.Add(SetpointScrollbar);
			MainGroupBox.Controls.Add(SetpointLabel);
			MainGroupBox.Dock = DockStyle.Fill;
			MainGroupBox.Location = new System.Drawing.Point(0, 0);
			MainGroupBox.Name = "MainGroupBox";
			MainGroupBox.Size = new System.Drawing.Size(370, 70);
			MainGroupBox.TabIndex = 0;
			MainGroupBox.TabStop = false;
			//
			// SetpointUnitLabel
			//
			SetpointUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			SetpointUnitLabel.AutoSize = true;
			SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			SetpointUnitLabel.Location = new System.Drawing.Point(308, 36);
			SetpointUnitLabel.Name = "SetpointUnitLabel";
			SetpointUnitLabel.Size = new System.Drawing.Size(37, 15);
			SetpointUnitLabel.TabIndex = 51;
			SetpointUnitLabel.Text = "Watts";
			//
			// SetpointNumUpDown
			//
			SetpointNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			SetpointNumUpDown.Location = new System.Drawing.Point(227, 36);
			SetpointNumUpDown.MonitorModeDependent = true;
			SetpointNumUpDown.Name = "SetpointNumUpDown";
			SetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			SetpointNumUpDown.Size = new System.Drawing.Size(75, 20);
			SetpointNumUpDown.TabIndex = 48;
			SetpointNumUpDown.TextAlign = HorizontalAlignment.Right;
			SetpointNumUpDown.Value = new decimal(new int[] {0, 0, 0, 0});
			SetpointNumUpDown.ValueChanged += SetpointNumUpDown_ValueChanged;
			//
			// SetpointScrollbar
			//
			SetpointScrollbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			SetpointScrollbar.LargeChange = 100;
			SetpointScrollbar.Location = new System.Drawing.Point(9, 37);
			SetpointScrollbar.MonitorModeDependent = true;
			SetpointScrollbar.Name = "SetpointScrollbar";
			SetpointScrollbar.Orientation = BaseControls.ScrollBarOrientation.Horizontal;
			SetpointScrollbar.Size = new System.Drawing.Size(215, 19);
			SetpointScrollbar.SmallChange = 10;
			SetpointScrollbar.TabIndex = 47;
			SetpointScrollbar.ValueChanged += SetpointScrollbar_ValueChanged;
			SetpointScrollbar.MouseDown += SetpointScrollbar_MouseDown;
			SetpointScrollbar.MouseUp += SetpointScrollbar_MouseUp;
			//
			// SetpointLabel
			//
			SetpointLabel.AutoSize = true;
			SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			SetpointLabel.Location = new System.Drawing.Point(6, 9);
			SetpointLabel.Name = "SetpointLabel";
			SetpointLabel.Size = new System.Drawing.Size(52, 15);
			SetpointLabel.TabIndex = 46;
			SetpointLabel.Text = "Setpoint";
			//
			// SetpointUserControl
			//
			Controls.Add(MainGroupBox);
			Name = "SetpointUserControl";
			Size = new System.Drawing.Size(370, 70);
			MainGroupBox.ResumeLayout(false);
			MainGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
