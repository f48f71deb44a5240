using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// Common control including:
	/// 
	/// + Setpoint
	/// + Duration
	/// </summary>
	public class SetpointMLPControl : UserControl, ITimedUpdateControl, IPulseStateDependentControl
	{
		private ISetpointMLP device;

		private System.ComponentModel.IContainer components;
		private AEGroupBox MainGroupBox;
		protected AELabel SetpointLabel;
		protected AENumericUpDown SetpointNumUpDown;
		protected AELabel DurationUnitLabel;
		protected AENumericUpDown DurationNumUpDown;
		protected AELabel DurationLabel;
		protected AELabel SetpointUnitLabel;
		protected AEScrollBar SetpointScrollbar;

		// Local state state is used so that the right fields get updated in case
		// the bound device is in monitor or target mode.
		protected DateTime ManualChangeTimestamp { get; set; }
		protected bool ManualChangeFlag { get; set; }
		protected bool ReadFlag { get; set; }
		protected bool BoundsSetupFlag { get; set; }
		public int State { get; set; }

		// Decimal Setpoint support for HALO
		protected int SetpointMultiplier { get; set; } = 1;

		public SetpointMLPControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor, drop into WinForm display, pass in handle to device
		/// </summary>
		public SetpointMLPControl(ISetpointMLP _device, int state)
		{
			InitializeComponent();

			device = _device;

			// These subscriptions are removed in OnHandleDestroyed so the device doesn't keep this
			// control alive.
			device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
			device.RegulationModeChanged += Device_RegulationModeChanged;
			device.MaxExternalLimitChanged += Device_MaxExternalLimitChanged;

			// Which state do we want this control to reference, is there
			// a way to do this in the designer? (v10+?)
			State = state;

			SetupBounds();
		}

		/// <summary>
		/// Setup bounds and stepping of device controls
		/// </summary>
		protected virtual void SetupBounds()
		{
			// Suppresses device writes from any ValueChanged events raised while the limits are
			// changed.
			ReadFlag = true;

			// External setpoint regulation
			if (device.GetCurrentRegulationMode(State) == 8)
			{
				SetpointUnitLabel.Text = "Volts";

				SetpointNumUpDown.Maximum = (decimal)device.MaxExternalLimit;
				SetpointScrollbar.Maximum = device.MaxExternalLimit;

				SetpointMultiplier = 1;
				SetpointNumUpDown.DecimalPlaces = 0;
				SetpointScrollbar.SmallChange = 1;
				SetpointScrollbar.LargeChange = 100;
			}
			else
			{
				SetpointUnitLabel.Text = "Watts";

				if (device.Features.HALO)
				{
					// With HALO the scrollbar holds tenths of a watt, e.g. 250.5 W is scrollbar
					// value 2505.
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

				SetpointNumUpDown.Maximum = (decimal)device.MaxPower;
				// The scrollbar range is in scaled units: a max power of 300 with HALO gives 3000.
				SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;
			}

			ReadFlag = false;
		}

		/// <summary>
		/// Read from the cached snapshot data
		/// </summary>
		protected virtual void Read()
		{
			// Don't update while in this control mode
			if (device.GetSnapshotValue(SnapshotVars.ControlMode, out byte[] returnData))
			{
				// While the snapshot control mode byte reads 4, the displayed values are left
				// alone.
				if (returnData[0] == 4)
				{
					return;
				}
			}

			// Updates below only mirror the device state and must not be sent back as new
			// setpoints.
			ReadFlag = true;

			// We always update from snapshot. We're not bound by the general control monitoring rate that
			// much.
			if (device.GetStateSnapshotValue(State, SnapshotVars.Setpoint, out returnData))
			{
				uint data = BitConverter.ToUInt32(returnData, 0);
				// The raw value goes to the scrollbar. Its handler divides by SetpointMultiplier
				// to fill the number box.
				SetpointScrollbar.Value = (int)data;
			}

			if (device.GetStateSnapshotValue(State, SnapshotVars.Duration, out returnData))
			{
				uint data = BitConverter.ToUInt32(returnData, 0);
				// The device counts duration in tenths of a microsecond, so a raw 25 shows as 2.5
				// μs.
				DurationNumUpDown.Value = data / 10m;
			}

			ReadFlag = false;
		}

		/// <summary>
		/// Device fires an event when its max power changes, respond to it here
		/// </summary>
		protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
		{
			SetupBounds();
		}

		/// <summary>
		/// Device fires an event when its max external limit changes, respond to it here
		/// </summary>
		protected virtual void Device_MaxExternalLimitChanged(object sender, EventArgs e)
		{
			SetupBounds();
		}

		/// <summary>
		/// Device fires an event when its regulation mode changes, respond to it here
		/// </summary>
		protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
		{
			// The device can raise this event off the UI thread. Controls may only be touched on
			// the thread that owns the handle.
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() =>
				{
					// Update the control. Only need to do this when regulation mode changes,
					// because when max power/voltage changes the AS UI already does this
					SetupBounds();
				}));
			}
			else
			{
				// Update the control. Only need to do this when regulation mode changes,
				// because when max power/voltage changes the AS UI already does this
				SetupBounds();
			}
		}

		/// <summary>
		/// User changed the setpoint scrollbar event hook
		/// </summary>
		protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
		{
			// Things are always kept in sync if need be, if the scrollbar didn't change we don't want to
			// send out a control event
			if (SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier)
			{
				return;
			}

			// Update fields
			SetpointNumUpDown.Value = (decimal)SetpointScrollbar.Value / SetpointMultiplier;

			// Only send out if this wasn't a read
			if (ReadFlag == false)
			{
				device.SetSetpoint(State, (uint)SetpointScrollbar.Value);
			}

			// Save 
			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// User changed the setpoint num box event hook
		/// </summary>
		protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Returns when the scrollbar handler set this box, keeping the two controls from
			// bouncing changes back and forth.
			if (SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier)
			{
				return;
			}

			// Converts to raw scrollbar units, e.g. 12.3 W with HALO becomes 123. The int cast
			// drops any finer fraction.
			SetpointScrollbar.Value = (int)(SetpointNumUpDown.Value * SetpointMultiplier);

			// Only send out if this wasn't a read
			if (ReadFlag == false)
			{
				device.SetSetpoint(State, (uint)(SetpointNumUpDown.Value * SetpointMultiplier));
			}

			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// Clean up events
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Null when built through the parameterless constructor, which never subscribes.
			if (device != null)
			{
				device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
				device.RegulationModeChanged -= Device_RegulationModeChanged;
				device.MaxExternalLimitChanged -= Device_MaxExternalLimitChanged;
			}

			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Update timed changeable controls, called from main form
		/// </summary>
		public virtual void UpdateControl()
		{
			// If an manual change is in progress, set the manual change flag so updates
			// of those fields are deferred until it's complete. If it ends up being complete
			// then the normal control flow will take over, if not the normal control flow
			// will have been deferred. This approach also has the added benefit that the
			// movement is smoother/not jumpy.
			if ((DateTime.Now - ManualChangeTimestamp).TotalMilliseconds <= 750 ||
				ManualChangeFlag == true)
			{
				return;
			}

			// UpdateControl may be called from a timer thread, so Read is posted to the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() =>
				{
					Read();
				}));
			}
			else
			{
				Read();
			}
		}

		protected virtual void SetpointScrollbar_MouseDown(object sender, MouseEventArgs e)
		{
			// Holds off timed refreshes for the whole drag so the thumb doesn't jump back to the
			// device value.
			ManualChangeFlag = true;
		}

		protected virtual void SetpointScrollbar_MouseUp(object sender, MouseEventArgs e)
		{
			ManualChangeFlag = false;
		}

		/// <summary>
		/// User changed the duration event hook
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void DurationNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (ReadFlag == false)
			{
				// Converts to device units of tenths of a microsecond, e.g. 2.5 μs is sent as 25.
				device.SetPulseStateDuration(State, (uint)(DurationNumUpDown.Value * 10));
			}

			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainGroupBox = new AEGroupBox();
			this.DurationUnitLabel = new AELabel();
			this.DurationNumUpDown = new AENumericUpDown();
			this.DurationLabel = new AELabel();
			this.SetpointUnitLabel = new AELabel();
			this.SetpointNumUpDown = new AENumericUpDown();
			this.SetpointScrollbar = new AEScrollBar();
			this.SetpointLabel = new AELabel();
			this.MainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DurationNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// MainGroupBox
			// 
			this.MainGroupBox.BorderWidth = 1F;
			this.MainGroupBox.Controls.Add(this.DurationUnitLabel);
			this.MainGroupBox.Controls.Add(this.DurationNumUpDown);
			this.MainGroupBox.Controls.Add(this.DurationLabel);
			this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
			this.MainGroupBox.Controls.Add(this.SetpointNumUpDown);
			this.MainGroupBox.Controls.Add(this.SetpointScrollbar);
			this.MainGroupBox.Controls.Add(this.SetpointLabel);
			this.MainGroupBox.Dock = DockStyle.Fill;
			this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
			this.MainGroupBox.Name = "MainGroupBox";
			this.MainGroupBox.Size = new System.Drawing.Size(370, 54);
			this.MainGroupBox.TabIndex = 0;
			this.MainGroupBox.TabStop = false;
			// 
			// DurationUnitLabel
			// 
			this.DurationUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.DurationUnitLabel.AutoSize = true;
			this.DurationUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DurationUnitLabel.Location = new System.Drawing.Point(331, 30);
			this.DurationUnitLabel.Name = "DurationUnitLabel";
			this.DurationUnitLabel.Size = new System.Drawing.Size(20, 15);
			this.DurationUnitLabel.TabIndex = 54;
			this.DurationUnitLabel.Text = "μs";
			// 
			// DurationNumUpDown
			// 
			this.DurationNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.DurationNumUpDown.DecimalPlaces = 1;
			this.DurationNumUpDown.Location = new System.Drawing.Point(267, 28);
			this.DurationNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.DurationNumUpDown.MonitorModeDependent = true;
			this.DurationNumUpDown.Name = "DurationNumUpDown";
			this.DurationNumUpDown.Size = new System.Drawing.Size(64, 20);
			this.DurationNumUpDown.TabIndex = 53;
			this.DurationNumUpDown.TextAlign = HorizontalAlignment.Right;
			this.DurationNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.DurationNumUpDown.ValueChanged += new EventHandler(this.DurationNumUpDown_ValueChanged);
			// 
			// DurationLabel
			// 
			this.DurationLabel.AutoSize = true;
			this.DurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DurationLabel.Location = new System.Drawing.Point(6, 30);
			this.DurationLabel.Name = "DurationLabel";
			this.DurationLabel.Size = new System.Drawing.Size(54, 15);
			this.DurationLabel.TabIndex = 52;
			this.DurationLabel.Text = "Duration";
			// 
			// SetpointUnitLabel
			// 
			this.SetpointUnitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.SetpointUnitLabel.AutoSize = true;
			this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SetpointUnitLabel.Location = new System.Drawing.Point(331, 6);
			this.SetpointUnitLabel.Name = "SetpointUnitLabel";
			this.SetpointUnitLabel.Size = new System.Drawing.Size(37, 15);
			this.SetpointUnitLabel.TabIndex = 51;
			this.SetpointUnitLabel.Text = "Watts";
			// 
			// SetpointNumUpDown
			// 
			this.SetpointNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.SetpointNumUpDown.Location = new System.Drawing.Point(267, 4);
			this.SetpointNumUpDown.MonitorModeDependent = true;
			this.SetpointNumUpDown.Name = "SetpointNumUpDown";
			this.SetpointNumUpDown.Size = new System.Drawing.Size(64, 20);
			this.SetpointNumUpDown.TabIndex = 48;
			this.SetpointNumUpDown.TextAlign = HorizontalAlignment.Right;
			this.SetpointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.SetpointNumUpDown.ValueChanged += new EventHandler(this.SetpointNumUpDown_ValueChanged);
			// 
			// SetpointScrollbar
			// 
			this.SetpointScrollbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.SetpointScrollbar.LargeChange = 100;
			this.SetpointScrollbar.Location = new System.Drawing.Point(64, 5);
			this.SetpointScrollbar.MonitorModeDependent = true;
			this.SetpointScrollbar.Name = "SetpointScrollbar";
			this.SetpointScrollbar.Orientation = ScrollBarOrientation.Horizontal;
			this.SetpointScrollbar.Size = new System.Drawing.Size(160, 19);
			this.SetpointScrollbar.SmallChange = 10;
			this.SetpointScrollbar.TabIndex = 47;
			this.SetpointScrollbar.ValueChanged += new EventHandler(this.SetpointScrollbar_ValueChanged);
			this.SetpointScrollbar.MouseDown += new MouseEventHandler(this.SetpointScrollbar_MouseDown);
			this.SetpointScrollbar.MouseUp += new MouseEventHandler(this.SetpointScrollbar_MouseUp);
			// 
			// SetpointLabel
			// 
			this.SetpointLabel.AutoSize = true;
			this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SetpointLabel.Location = new System.Drawing.Point(6, 6);
			this.SetpointLabel.Name = "SetpointLabel";
			this.SetpointLabel.Size = new System.Drawing.Size(52, 15);
			this.SetpointLabel.TabIndex = 46;
			this.SetpointLabel.Text = "Setpoint";
			// 
			// SetpointMLPControl
			// 
			this.Controls.Add(this.MainGroupBox);
			this.Name = "SetpointMLPControl";
			this.Size = new System.Drawing.Size(370, 54);
			this.MainGroupBox.ResumeLayout(false);
			this.MainGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DurationNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
