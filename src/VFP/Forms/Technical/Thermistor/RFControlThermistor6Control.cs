/*
 * Extends the two-sensor RF control thermistor panel with sensor indexes 3 to 6. These are read
 * from the device after the base reads and scaled from tenths of a degree like the others.
 * Construction runs the base layout first. This class's InitializeComponent then adds four label
 * and box pairs to the inherited group box, placing them in 26-pixel steps from y 77 to 155. It
 * also relocates the inherited Auto Refresh and Refresh controls to y 190 and 187.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Adds RF control sensors 3 to 6, grows the group box to 219 high and moves the refresh
	/// controls below the new rows.
	/// </summary>
	public class RFControlThermistor6Control : RFControlThermistorControl
	{
		/// <summary>
		/// This class's own reference, set only by the device constructor and used for indexes 3 to
		/// 6.
		/// </summary>
		private IRFControlThermistor device;

		private IContainer components;

		protected VFP.Forms.BaseControls.AETextBox RFControlT6ThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel RFControlT6ThermistorLabel;

		protected VFP.Forms.BaseControls.AETextBox RFControlT5ThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel RFControlT5ThermistorLabel;

		protected VFP.Forms.BaseControls.AETextBox RFControlT4ThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel RFControlT4ThermistorLabel;

		protected VFP.Forms.BaseControls.AETextBox RFControlT3ThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel RFControlT3ThermistorLabel;

		public RFControlThermistor6Control()
		{
			// The implicit base() call must already have built the group box, because
			// InitializeComponent suspends its layout and adds to it.
			this.InitializeComponent();
		}

		/// <summary>
		/// The base constructor runs first, so the group box this InitializeComponent adds to
		/// already exists.
		/// </summary>
		public RFControlThermistor6Control(IRFControlThermistor _device)
			: base(_device)
		{
			this.InitializeComponent();
			this.device = _device;
		}

		public override void Read()
		{
			// Base sensors are read first. A nonzero result leaves that box at its last value.
			base.Read();
			short temperature = 0;
			if (this.device.GetRFControlThermistorTemperature(3, ref temperature) == 0)
			{
				this.RFControlT3ThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetRFControlThermistorTemperature(4, ref temperature) == 0)
			{
				this.RFControlT4ThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetRFControlThermistorTemperature(5, ref temperature) == 0)
			{
				this.RFControlT5ThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetRFControlThermistorTemperature(6, ref temperature) == 0)
			{
				this.RFControlT6ThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
		}

		/// <summary>
		/// Releases this class's components, then passes on to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) brings a control to the front, so the last one listed ends
		/// frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.RFControlT6ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.RFControlT6ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFControlT5ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.RFControlT5ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFControlT4ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.RFControlT4ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFControlT3ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.RFControlT3ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.RFControlThermistorGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT6ThermistorTextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT6ThermistorLabel);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT5ThermistorTextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT5ThermistorLabel);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT4ThermistorTextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT4ThermistorLabel);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT3ThermistorTextBox);
			this.RFControlThermistorGroupBox.Controls.Add(this.RFControlT3ThermistorLabel);
			this.RFControlThermistorGroupBox.Size = new Size(275, 219);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT1ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT1ThermistorTextBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT2ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT2ThermistorTextBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RefreshButton, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.AutoRefreshCheckBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT3ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT3ThermistorTextBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT4ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT4ThermistorTextBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT5ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT5ThermistorTextBox, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT6ThermistorLabel, 0);
			this.RFControlThermistorGroupBox.Controls.SetChildIndex(this.RFControlT6ThermistorTextBox, 0);
			this.AutoRefreshCheckBox.Location = new Point(103, 190);
			this.RefreshButton.Location = new Point(194, 187);
			this.RFControlT6ThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RFControlT6ThermistorTextBox.Location = new Point(169, 155);
			this.RFControlT6ThermistorTextBox.MonitorModeDependent = false;
			this.RFControlT6ThermistorTextBox.Name = "RFControlT6ThermistorTextBox";
			this.RFControlT6ThermistorTextBox.ReadOnly = true;
			this.RFControlT6ThermistorTextBox.Size = new Size(100, 20);
			this.RFControlT6ThermistorTextBox.TabIndex = 22;
			this.RFControlT6ThermistorLabel.AutoSize = true;
			this.RFControlT6ThermistorLabel.Location = new Point(10, 158);
			this.RFControlT6ThermistorLabel.Name = "RFControlT6ThermistorLabel";
			this.RFControlT6ThermistorLabel.Size = new Size(125, 13);
			this.RFControlT6ThermistorLabel.TabIndex = 21;
			this.RFControlT6ThermistorLabel.Text = "RF Control T6 Thermistor";
			this.RFControlT5ThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RFControlT5ThermistorTextBox.Location = new Point(169, 129);
			this.RFControlT5ThermistorTextBox.MonitorModeDependent = false;
			this.RFControlT5ThermistorTextBox.Name = "RFControlT5ThermistorTextBox";
			this.RFControlT5ThermistorTextBox.ReadOnly = true;
			this.RFControlT5ThermistorTextBox.Size = new Size(100, 20);
			this.RFControlT5ThermistorTextBox.TabIndex = 20;
			this.RFControlT5ThermistorLabel.AutoSize = true;
			this.RFControlT5ThermistorLabel.Location = new Point(10, 132);
			this.RFControlT5ThermistorLabel.Name = "RFControlT5ThermistorLabel";
			this.RFControlT5ThermistorLabel.Size = new Size(125, 13);
			this.RFControlT5ThermistorLabel.TabIndex = 19;
			this.RFControlT5ThermistorLabel.Text = "RF Control T5 Thermistor";
			this.RFControlT4ThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RFControlT4ThermistorTextBox.Location = new Point(169, 103);
			this.RFControlT4ThermistorTextBox.MonitorModeDependent = false;
			this.RFControlT4ThermistorTextBox.Name = "RFControlT4ThermistorTextBox";
			this.RFControlT4ThermistorTextBox.ReadOnly = true;
			this.RFControlT4ThermistorTextBox.Size = new Size(100, 20);
			this.RFControlT4ThermistorTextBox.TabIndex = 18;
			this.RFControlT4ThermistorLabel.AutoSize = true;
			this.RFControlT4ThermistorLabel.Location = new Point(10, 106);
			this.RFControlT4ThermistorLabel.Name = "RFControlT4ThermistorLabel";
			this.RFControlT4ThermistorLabel.Size = new Size(125, 13);
			this.RFControlT4ThermistorLabel.TabIndex = 17;
			this.RFControlT4ThermistorLabel.Text = "RF Control T4 Thermistor";
			this.RFControlT3ThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RFControlT3ThermistorTextBox.Location = new Point(169, 77);
			this.RFControlT3ThermistorTextBox.MonitorModeDependent = false;
			this.RFControlT3ThermistorTextBox.Name = "RFControlT3ThermistorTextBox";
			this.RFControlT3ThermistorTextBox.ReadOnly = true;
			this.RFControlT3ThermistorTextBox.Size = new Size(100, 20);
			this.RFControlT3ThermistorTextBox.TabIndex = 16;
			this.RFControlT3ThermistorLabel.AutoSize = true;
			this.RFControlT3ThermistorLabel.Location = new Point(10, 80);
			this.RFControlT3ThermistorLabel.Name = "RFControlT3ThermistorLabel";
			this.RFControlT3ThermistorLabel.Size = new Size(125, 13);
			this.RFControlT3ThermistorLabel.TabIndex = 15;
			this.RFControlT3ThermistorLabel.Text = "RF Control T3 Thermistor";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.Name = "RFControlThermsistor6Control";
			base.Size = new Size(275, 219);
			this.RFControlThermistorGroupBox.ResumeLayout(false);
			this.RFControlThermistorGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
