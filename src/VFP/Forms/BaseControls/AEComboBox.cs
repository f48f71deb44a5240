using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	/// <summary>
	/// Flat combo box framed in the accent colour that can disable itself in Monitor Mode, and
	/// whose SelectedIndex can be set from worker threads.
	/// </summary>
	public class AEComboBox : ComboBox
	{
		#region Flag Fields
		private bool monitorModeDependent;
		#endregion

		private const int WM_PAINT = 0x000F;

		#region Properties
		#region Category - "Appearance"
		[Category("Appearance")]
		[Description("Sets the color of the border drawn around the combo box")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;
		#endregion

		#region Category - "Behavior"
		/// <summary>
		/// Setting from a worker thread posts the change to the UI thread, so SelectedIndexChanged
		/// is raised there, later.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int SelectedIndex
		{
			get
			{
				return base.SelectedIndex;
			}
			set
			{
				if (InvokeRequired)
				{
					BeginInvoke((MethodInvoker)(() => base.SelectedIndex = value));
				}
				else
				{
					base.SelectedIndex = value;
				}
			}
		}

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

		public AEComboBox()
		{
			FlatStyle = FlatStyle.Flat;
		}

		#region Event Handling
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A flagged combo box cannot be enabled while the app runs in Monitor Mode.
			if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
			{
				Enabled = false;
			}
		}

		/// <summary>
		/// The frame is drawn over the native painting, so the flat box gets the accent border.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_PAINT && FlatStyle == FlatStyle.Flat)
			{
				using (Graphics g = Graphics.FromHwnd(Handle))
				using (Pen pen = new Pen(Enabled ? BorderColor : SystemColors.ControlDark, 1))
				{
					g.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
				}
			}
		}
		#endregion
	}
}
