using System;
using System.Windows.Forms;
using VFP.Devices;

namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// ISetpointDualLevelPulsing control
	/// </summary>
	public class SetpointDualLevelPulsingControl : SetpointUserControl
	{
		/// <summary>
		/// Stays null when built through the parameterless constructor, which SetupBounds guards
		/// against.
		/// </summary>
		private ISetpointDualLevelPulsing device;

		private System.ComponentModel.IContainer components;

		private int state = -1;

		/// <summary>
		/// Gets/sets which pulse state the control is controlling; the bounds follow that state's
		/// regulation mode.
		/// </summary>
		public int State
		{
			get { return state; }
			set
			{
				state = value;
				SetupBounds();
			}
		}

		/// <summary>
		/// Parameterless constructor; with no device, SetupBounds is skipped.
		/// </summary>
		public SetpointDualLevelPulsingControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor, drop into WinForm display, pass in handle to device
		/// </summary>
		public SetpointDualLevelPulsingControl(ISetpointDualLevelPulsing _device) : base(_device)
		{
			InitializeComponent();

			device = _device;

			// The base constructor runs before device is assigned, so bounds are set up again here
			// once the device is known.
			SetupBounds();
		}

		/// <summary>
		/// Setup bounds and stepping of device controls
		/// </summary>
		protected override void SetupBounds()
		{
			// Returns early when the base constructor calls this before device has been assigned.
			if (device == null)
			{
				return;
			}

			// Make sure we're addressing the right one
			bool externalRegulation;
			if (State == 0)
			{
				externalRegulation = device.State0RegulationMode == 8;
			}
			else
			{
				externalRegulation = device.RegulationMode == 8;
			}

			// External setpoint regulation
			if (externalRegulation)
			{
				SetpointUnitLabel.Text = "Volts";
				// Volts map one to one: the scrollbar value equals the displayed value.
				SetpointMultiplier = 1;
				SetpointNumUpDown.DecimalPlaces = 0;
				SetpointNumUpDown.Maximum = (decimal)device.MaxExternalLimit;
				SetpointScrollbar.Maximum = device.MaxExternalLimit;
				SetpointScrollbar.SmallChange = 1;
				SetpointScrollbar.LargeChange = 100;
			}
			else
			{
				SetpointUnitLabel.Text = "Watts";

				if (device.Features.HALO)
				{
					// The scrollbar holds tenths of a watt, so 123.4 W shows as 123.4 and sits at
					// scrollbar value 1234.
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
				// The scrollbar range is scaled to match: a max power of 500 with HALO gives a
				// scrollbar maximum of 5000.
				SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;
			}
		}

		/// <summary>
		/// Read from the cached snapshot data
		/// </summary>
		protected override void Read()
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

			// Set so the ValueChanged handlers below update the paired control but don't send the
			// value back to the device.
			ReadFlag = true;

			// We always update from snapshot. We're not bound by the general control monitoring rate that
			// much.
			if ((State == 1 && device.GetSnapshotValue(SnapshotVars.Setpoint, out returnData)) ||
				(State == 0 && device.GetSnapshotValue(SnapshotVars.State0Setpoint, out returnData)))
			{
				// The snapshot holds the scaled raw value, so it goes to the scrollbar. That
				// change fires the handler, which updates the number box. With State at its
				// default of -1, neither branch matches and nothing is read.
				SetpointScrollbar.Value = BitConverter.ToUInt16(returnData, 0);
			}

			ReadFlag = false;
		}

		/// <summary>
		/// User changed the setpoint scrollbar event hook
		/// </summary>
		protected override void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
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
				// The device receives the scaled value, e.g. 1234 for 123.4 W with HALO.
				device.SetSetpoint(State, (uint)SetpointScrollbar.Value);
			}

			// Save 
			ManualChangeTimestamp = DateTime.Now;
		}

		/// <summary>
		/// User changed the setpoint num box event hook
		/// </summary>
		protected override void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			// When the scrollbar handler sets this box, the values already match. Returning here
			// keeps one change from being sent twice.
			if (SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier)
			{
				return;
			}

			// The number box value is scaled back to raw units, e.g. 123.4 * 10 = 1234.
			SetpointScrollbar.Value = (int)(SetpointNumUpDown.Value * SetpointMultiplier);

			// Only send out if this wasn't a read
			if (ReadFlag == false)
			{
				device.SetSetpoint(State, (uint)(SetpointNumUpDown.Value * SetpointMultiplier));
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
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// SetpointDualLevelPulsingControl
			// 
			this.Name = "SetpointMultiLevelPulsingControl";
			((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
