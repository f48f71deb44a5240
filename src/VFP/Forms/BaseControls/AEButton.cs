using System.ComponentModel;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	/// <summary>
	/// Flat button in the accent colours that can disable itself in Monitor Mode.
	/// </summary>
	public class AEButton : Button
	{
		#region Flag Fields
		private bool monitorModeDependent;
		#endregion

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

		public AEButton()
		{
			FlatStyle = FlatStyle.Flat;
			BackColor = AppConstants.VFP_ACCENT_COLOR;
			FlatAppearance.BorderColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
			FlatAppearance.MouseDownBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
			FlatAppearance.MouseOverBackColor = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
			Cursor = Cursors.Hand;
		}

		#region Event Handling
		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A flagged button cannot be enabled while the app runs in Monitor Mode.
			if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
			{
				Enabled = false;
			}
		}
		#endregion
	}
}
