/*
 * A flat radio button with a transparent background, an accent border, hover and press colors, and
 * a hand cursor, all set in the constructor. Checked can be set from a worker thread and is
 * marshalled to the UI thread. The MonitorModeDependent flag keeps the button disabled while the
 * application runs in Monitor mode.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	public class AERadioButton : RadioButton
	{
		#region Flag Fields
		private bool monitorModeDependent;
		#endregion

		/// <summary>
		/// This and the next three re-declarations are hidden from designer serialization so the
		/// values set in the constructor are not overwritten by form code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Drawing.Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FlatStyle FlatStyle
		{
			get { return base.FlatStyle; }
			set { base.FlatStyle = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FlatButtonAppearance FlatAppearance
		{
			get { return base.FlatAppearance; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Cursor Cursor
		{
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}

		#region Properties
		#region Category - "Data"
		[Category("Behavior")]
		[Description("Gets or sets a value indicating whether the control should be disabled when VFP is run in Monitor Mode.")]
		[DefaultValue(typeof(bool), "false")]
		public new bool Checked
		{
			get
			{
				return base.Checked;
			}
			// Writes from another thread are queued with BeginInvoke, so the check state changes
			// later on the UI thread.
			set
			{
				if (InvokeRequired)
				{
					BeginInvoke((MethodInvoker)(() => base.Checked = value));
				}
				else
				{
					base.Checked = value;
				}
			}
		}
		#endregion

		#region Category - "Layout"
		#endregion

		#region Category - "Appearance"
		#endregion

		#region Category - "Behavior"
		public bool MonitorModeDependent
		{
			get
			{
				return monitorModeDependent;
			}
			// Setting the flag in Monitor mode disables the button at once; clearing it does not
			// re-enable it.
			set
			{
				this.monitorModeDependent = value;
				if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
				{
					Enabled = false;
				}
			}
		}
		#endregion

		#region Category - "Design"
		#endregion

		#region Category - "Events"
		#endregion
		#endregion

		public AERadioButton()
		{
			FlatStyle = FlatStyle.Flat;
			BackColor = System.Drawing.Color.Transparent;
			FlatAppearance.BorderColor = AppConstants.VFP_ACCENT_COLOR;
			FlatAppearance.MouseDownBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR; // Set color to be behind the radio dots
			FlatAppearance.MouseOverBackColor = AppConstants.VFP_MOUSE_OVER_COLOR; // Set color to be behind the radio dots
			Cursor = Cursors.Hand;
		}

		#region Event Handling
		/// <summary>
		/// Re-forces Enabled to false in Monitor mode, so other code enabling the button does not
		/// take effect. The second change event finds the button already disabled and stops there.
		/// </summary>
		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disable if Monitor Mode and flagged
			if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
			{
				Enabled = false;
			}
		}
		#endregion
	}
}
