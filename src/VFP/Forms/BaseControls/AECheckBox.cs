using System.ComponentModel;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	/// <summary>
	/// Flat-styled check box with accent colours that can disable itself in Monitor Mode.
	/// </summary>
	public class AECheckBox : CheckBox
	{
		#region Flag Fields
		private bool monitorModeDependent;
		#endregion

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

		#region Properties
		#region Category - "Appearance"
		/// <summary>
		/// Setting from a worker thread posts the change to the UI thread, and it happens later.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(bool), "false")]
		public new bool Checked
		{
			get
			{
				return base.Checked;
			}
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

		#region Category - "Behavior"
		/// <summary>
		/// Gets or sets a value indicating whether the control should be disabled when VFP is run in Monitor Mode.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets or sets a value indicating whether the control should be disabled when VFP is run in Monitor Mode.")]
		[DefaultValue(typeof(bool), "false")]
		public bool MonitorModeDependent
		{
			get
			{
				return monitorModeDependent;
			}
			set
			{
				this.monitorModeDependent = value;
				// Setting the flag only ever disables; clearing it does not enable the control again.
				if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
				{
					Enabled = false;
				}
			}
		}
		#endregion
		#endregion

		public AECheckBox()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
			FlatAppearance.CheckedBackColor = AppConstants.VFP_ACCENT_COLOR;
			FlatAppearance.MouseDownBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
			FlatAppearance.MouseOverBackColor = AppConstants.VFP_MOUSE_OVER_COLOR;
			Cursor = Cursors.Hand;
		}

		#region Event Handling
		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A flagged check box cannot be enabled while the app runs in Monitor Mode.
			if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
			{
				Enabled = false;
			}
		}
		#endregion
	}
}
