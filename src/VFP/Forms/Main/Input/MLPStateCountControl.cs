using System;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// Common control including:
	/// 
	/// + Multi Level Pulsing State Count
	/// </summary>
	public class MLPStateCountControl : UserControl, ITimedUpdateControl
	{
		/// <summary>
		/// Stays null when built through the parameterless constructor.
		/// </summary>
		private IMLPStateCount device;

		private System.ComponentModel.IContainer components;
		private AEGroupBox MainGroupBox;
		protected AELabel PulsingStateCountLabel;
		protected AENumericUpDown StateCountNumUpDown;

		protected DateTime ManualChangeTimestamp { get; set; }
		protected bool ManualChangeFlag { get; set; }
		protected bool ReadFlag { get; set; }

		public MLPStateCountControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor, drop into WinForm display, pass in handle to device
		/// </summary>
		public MLPStateCountControl(IMLPStateCount _device)
		{
			InitializeComponent();

			device = _device;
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

			// The timed update runs on its own thread; the box is set on the UI thread.
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() => UpdateControl()));
				return;
			}

			// ReadFlag is never set here, so this assignment also raises ValueChanged. If the
			// value differs, it is written back to the device.
			StateCountNumUpDown.Value = device.PulseStateCount;
		}

		/// <summary>
		/// User changed the state count event hook
		/// </summary>
		protected virtual void StateCountNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (ReadFlag == false)
			{
				// The count is sent as a ushort; the designer limits the box to 0..255.
				device.SetPulseStateCount((ushort)StateCountNumUpDown.Value);
			}

			// Restarts the 750 ms hold-off in UpdateControl.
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
			this.MainGroupBox = new AEGroupBox();
			this.StateCountNumUpDown = new AENumericUpDown();
			this.PulsingStateCountLabel = new AELabel();
			this.MainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StateCountNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// MainGroupBox
			// 
			this.MainGroupBox.BorderWidth = 1F;
			this.MainGroupBox.Controls.Add(this.StateCountNumUpDown);
			this.MainGroupBox.Controls.Add(this.PulsingStateCountLabel);
			this.MainGroupBox.Dock = DockStyle.Fill;
			this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
			this.MainGroupBox.Name = "MainGroupBox";
			this.MainGroupBox.Size = new System.Drawing.Size(370, 31);
			this.MainGroupBox.TabIndex = 0;
			this.MainGroupBox.TabStop = false;
			// 
			// StateCountNumUpDown
			// 
			this.StateCountNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.StateCountNumUpDown.Location = new System.Drawing.Point(285, 6);
			this.StateCountNumUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.StateCountNumUpDown.MonitorModeDependent = true;
			this.StateCountNumUpDown.Name = "StateCountNumUpDown";
			this.StateCountNumUpDown.Size = new System.Drawing.Size(79, 20);
			this.StateCountNumUpDown.TabIndex = 48;
			this.StateCountNumUpDown.TextAlign = HorizontalAlignment.Right;
			this.StateCountNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.StateCountNumUpDown.ValueChanged += new EventHandler(this.StateCountNumUpDown_ValueChanged);
			// 
			// PulsingStateCountLabel
			// 
			this.PulsingStateCountLabel.AutoSize = true;
			this.PulsingStateCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulsingStateCountLabel.Location = new System.Drawing.Point(6, 6);
			this.PulsingStateCountLabel.Name = "PulsingStateCountLabel";
			this.PulsingStateCountLabel.Size = new System.Drawing.Size(114, 15);
			this.PulsingStateCountLabel.TabIndex = 46;
			this.PulsingStateCountLabel.Text = "Pulsing State Count";
			// 
			// MLPStateCountControl
			// 
			this.Controls.Add(this.MainGroupBox);
			this.Name = "MLPStateCountControl";
			this.Size = new System.Drawing.Size(370, 31);
			this.MainGroupBox.ResumeLayout(false);
			this.MainGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.StateCountNumUpDown)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
