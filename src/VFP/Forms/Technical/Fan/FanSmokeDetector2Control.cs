/*
 * Shows two smoke detector readings in read-only text boxes. Read fetches both values from the
 * device in one call and writes them only when that call returns 0, so a failed read leaves the
 * previous text in place.
 */
namespace VFP.Forms.Technical.Fan
{
	using System.Windows.Forms;

	using VFP.Forms.BaseControls;

	public class FanSmokeDetector2Control : UserControl, ITechnicalPageControl
	{
		private IFanSmokeDetector2 device;

		#region Construction
		/// <summary>
		/// Leaves device unset, so Read works only on an instance built with the device-taking
		/// constructor.
		/// </summary>
		public FanSmokeDetector2Control()
		{
			InitializeComponent();
		}

		public FanSmokeDetector2Control(IFanSmokeDetector2 _device)
		{
			InitializeComponent();
			device = _device;
		}
		#endregion

		#region ITechnicalPageControl
		public virtual void Read()
		{
			ushort detector1 = 0;
			ushort detector2 = 0;
			// Both values start at 0 and are filled by ref; a nonzero return skips both text box
			// updates.
			if (device.GetSmokeDetectorValues(ref detector1, ref detector2) == 0)
			{
				Detector1TextBox.Text = detector1.ToString();
				Detector2TextBox.Text = detector2.ToString();
			}
		}
		#endregion

		#region Fields
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SmokeDetectorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.Detector2TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Detector2Label = new VFP.Forms.BaseControls.AELabel();
			this.Detector1TextBox = new VFP.Forms.BaseControls.AETextBox();
			this.Detector1Label = new VFP.Forms.BaseControls.AELabel();
			this.SmokeDetectorGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SmokeDetectorGroupBox
			// 
			this.SmokeDetectorGroupBox.Controls.Add(this.Detector2TextBox);
			this.SmokeDetectorGroupBox.Controls.Add(this.Detector2Label);
			this.SmokeDetectorGroupBox.Controls.Add(this.Detector1TextBox);
			this.SmokeDetectorGroupBox.Controls.Add(this.Detector1Label);
			this.SmokeDetectorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SmokeDetectorGroupBox.Location = new System.Drawing.Point(0, 0);
			this.SmokeDetectorGroupBox.Name = "SmokeDetectorGroupBox";
			this.SmokeDetectorGroupBox.Size = new System.Drawing.Size(380, 82);
			this.SmokeDetectorGroupBox.TabIndex = 0;
			this.SmokeDetectorGroupBox.TabStop = false;
			this.SmokeDetectorGroupBox.Text = "Smoke Detector";
			// 
			// Detector2TextBox
			// 
			this.Detector2TextBox.Location = new System.Drawing.Point(125, 53);
			this.Detector2TextBox.MonitorModeDependent = false;
			this.Detector2TextBox.Name = "Detector2TextBox";
			this.Detector2TextBox.ReadOnly = true;
			this.Detector2TextBox.Size = new System.Drawing.Size(100, 20);
			this.Detector2TextBox.TabIndex = 5;
			// 
			// Detector2Label
			// 
			this.Detector2Label.AutoSize = true;
			this.Detector2Label.Location = new System.Drawing.Point(25, 56);
			this.Detector2Label.Name = "Detector2Label";
			this.Detector2Label.Size = new System.Drawing.Size(57, 13);
			this.Detector2Label.TabIndex = 4;
			this.Detector2Label.Text = "Detector 2";
			// 
			// Detector1TextBox
			// 
			this.Detector1TextBox.Location = new System.Drawing.Point(125, 27);
			this.Detector1TextBox.MonitorModeDependent = false;
			this.Detector1TextBox.Name = "Detector1TextBox";
			this.Detector1TextBox.ReadOnly = true;
			this.Detector1TextBox.Size = new System.Drawing.Size(100, 20);
			this.Detector1TextBox.TabIndex = 3;
			// 
			// Detector1Label
			// 
			this.Detector1Label.AutoSize = true;
			this.Detector1Label.Location = new System.Drawing.Point(25, 30);
			this.Detector1Label.Name = "Detector1Label";
			this.Detector1Label.Size = new System.Drawing.Size(57, 13);
			this.Detector1Label.TabIndex = 0;
			this.Detector1Label.Text = "Detector 1";
			// 
			// FanSmokeDetector2Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.SmokeDetectorGroupBox);
			this.Name = "FanSmokeDetector2Control";
			this.Size = new System.Drawing.Size(380, 82);
			this.SmokeDetectorGroupBox.ResumeLayout(false);
			this.SmokeDetectorGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		protected AEGroupBox SmokeDetectorGroupBox;
		protected AELabel Detector1Label;
		protected AETextBox Detector1TextBox;
		protected AETextBox Detector2TextBox;
		protected AELabel Detector2Label;
		#endregion
	}
}
