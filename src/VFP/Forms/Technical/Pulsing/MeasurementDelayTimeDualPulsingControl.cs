/*
 * Shows the device's actual on-delay times for pulse states 1 and 0 in two read-only text boxes,
 * which are filled only when Read runs, from the Read button or a direct call. Each value comes
 * from GetActualMeasurementDelayTime and is divided by 10 for display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Technical.Pulsing
{
	public class MeasurementDelayTimeDualPulsingControl : UserControl, ITechnicalPageControl
	{
		private IMeasurementDelayTimeDualPulsing device;

		private IContainer components;

		protected BaseControls.AEGroupBox MeasurementDelayTimeGroupBox;

		protected BaseControls.AETextBox State1OnDelayTimeTextBox;

		protected BaseControls.AELabel State1OnDelayTimeLabel;

		protected BaseControls.AETextBox State0OnDelayTimeTextBox;

		protected BaseControls.AELabel State0OnDelayTimeLabel;

		protected BaseControls.AEButton ReadButton;

		/// <summary>
		/// Leaves device null, so Read needs an instance built with the constructor that takes the
		/// interface.
		/// </summary>
		public MeasurementDelayTimeDualPulsingControl()
		{
			InitializeComponent();
		}

		public MeasurementDelayTimeDualPulsingControl(IMeasurementDelayTimeDualPulsing _device)
		{
			InitializeComponent();
			device = _device;
		}

		public void Read()
		{
			uint uDelayTime = 0u;
			// A return of 0 counts as success; for any other result the box keeps its previous
			// text. For example, a raw value of 125 is shown as 12.5.
			if (device.GetActualMeasurementDelayTime(1, ref uDelayTime) == 0)
			{
				State1OnDelayTimeTextBox.Text = ((decimal)uDelayTime / 10m).ToString();
			}
			if (device.GetActualMeasurementDelayTime(0, ref uDelayTime) == 0)
			{
				State0OnDelayTimeTextBox.Text = ((decimal)uDelayTime / 10m).ToString();
			}
		}

		private void ReadButton_Click(object sender, EventArgs e)
		{
			Read();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			MeasurementDelayTimeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			ReadButton = new VFP.Forms.BaseControls.AEButton();
			State0OnDelayTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
			State0OnDelayTimeLabel = new VFP.Forms.BaseControls.AELabel();
			State1OnDelayTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
			State1OnDelayTimeLabel = new VFP.Forms.BaseControls.AELabel();
			MeasurementDelayTimeGroupBox.SuspendLayout();
			SuspendLayout();
			MeasurementDelayTimeGroupBox.Controls.Add(ReadButton);
			MeasurementDelayTimeGroupBox.Controls.Add(State0OnDelayTimeTextBox);
			MeasurementDelayTimeGroupBox.Controls.Add(State0OnDelayTimeLabel);
			MeasurementDelayTimeGroupBox.Controls.Add(State1OnDelayTimeTextBox);
			MeasurementDelayTimeGroupBox.Controls.Add(State1OnDelayTimeLabel);
			MeasurementDelayTimeGroupBox.Dock = DockStyle.Fill;
			MeasurementDelayTimeGroupBox.Location = new System.Drawing.Point(0, 0);
			MeasurementDelayTimeGroupBox.Name = "MeasurementDelayTimeGroupBox";
			MeasurementDelayTimeGroupBox.Size = new System.Drawing.Size(337, 107);
			MeasurementDelayTimeGroupBox.TabIndex = 0;
			MeasurementDelayTimeGroupBox.TabStop = false;
			MeasurementDelayTimeGroupBox.Text = "Measurement Delay Time";
			ReadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ReadButton.Location = new System.Drawing.Point(256, 78);
			ReadButton.MonitorModeDependent = false;
			ReadButton.Name = "ReadButton";
			ReadButton.Size = new System.Drawing.Size(75, 23);
			ReadButton.TabIndex = 1;
			ReadButton.Text = "Read";
			ReadButton.UseVisualStyleBackColor = false;
			ReadButton.Click += ReadButton_Click;
			State0OnDelayTimeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			State0OnDelayTimeTextBox.Location = new System.Drawing.Point(231, 51);
			State0OnDelayTimeTextBox.MonitorModeDependent = false;
			State0OnDelayTimeTextBox.Name = "State0OnDelayTimeTextBox";
			State0OnDelayTimeTextBox.ReadOnly = true;
			State0OnDelayTimeTextBox.Size = new System.Drawing.Size(100, 20);
			State0OnDelayTimeTextBox.TabIndex = 3;
			State0OnDelayTimeLabel.AutoSize = true;
			State0OnDelayTimeLabel.Location = new System.Drawing.Point(10, 54);
			State0OnDelayTimeLabel.Name = "State0OnDelayTimeLabel";
			State0OnDelayTimeLabel.Size = new System.Drawing.Size(167, 13);
			State0OnDelayTimeLabel.TabIndex = 2;
			State0OnDelayTimeLabel.Text = "Actual State 0 On Delay Time (μs)";
			State1OnDelayTimeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			State1OnDelayTimeTextBox.Location = new System.Drawing.Point(231, 25);
			State1OnDelayTimeTextBox.MonitorModeDependent = false;
			State1OnDelayTimeTextBox.Name = "State1OnDelayTimeTextBox";
			State1OnDelayTimeTextBox.ReadOnly = true;
			State1OnDelayTimeTextBox.Size = new System.Drawing.Size(100, 20);
			State1OnDelayTimeTextBox.TabIndex = 1;
			State1OnDelayTimeLabel.AutoSize = true;
			State1OnDelayTimeLabel.Location = new System.Drawing.Point(10, 28);
			State1OnDelayTimeLabel.Name = "State1OnDelayTimeLabel";
			State1OnDelayTimeLabel.Size = new System.Drawing.Size(167, 13);
			State1OnDelayTimeLabel.TabIndex = 0;
			State1OnDelayTimeLabel.Text = "Actual State 1 On Delay Time (μs)";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.Controls.Add(MeasurementDelayTimeGroupBox);
			base.Name = "MeasurementDelayTimeDualPulsingControl";
			base.Size = new System.Drawing.Size(337, 107);
			MeasurementDelayTimeGroupBox.ResumeLayout(false);
			MeasurementDelayTimeGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
