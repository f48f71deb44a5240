/*
 * Shows one air flow reading from an IFanAirFlow device in a read-only text box inside a group
 * box. Read asks the device for the value and fills the box only when the call returns 0. Nothing
 * in this class calls Read, so whoever holds the control decides when it refreshes. Read needs the
 * constructor that takes a device, since the parameterless one leaves it null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Fan
{
	/// <summary>
	/// Read-only air flow display, in m/s as its label says.
	/// </summary>
	public class FanAirFlowControl : UserControl, ITechnicalPageControl
	{
		private IFanAirFlow device;

		private System.ComponentModel.IContainer components;

		protected AEGroupBox AirFlowGroupBox;

		protected AELabel AirFlowLabel;

		protected AETextBox AirFlowTextBox;


		public FanAirFlowControl()
		{
			InitializeComponent();
		}

		public FanAirFlowControl(IFanAirFlow _device)
		{
			InitializeComponent();
			device = _device;
		}

		public virtual void Read()
		{
			// Starts at 0 so the ref argument is assigned before the call. Only a 0 return counts
			// as a valid reading.
			float airFlow = 0f;
			// On a nonzero return the text box keeps its last value.
			if (device.GetAirFlow(ref airFlow) == 0)
			{
				// The value is formatted with the current culture.
				AirFlowTextBox.Text = airFlow.ToString();
			}
		}

		private void AirFlowLabel_Click(object sender, EventArgs e)
		{
		}

		private void AirFlowGroupBox_Enter(object sender, EventArgs e)
		{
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
			AirFlowGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			AirFlowTextBox = new VFP.Forms.BaseControls.AETextBox();
			AirFlowLabel = new VFP.Forms.BaseControls.AELabel();
			AirFlowGroupBox.SuspendLayout();
			SuspendLayout();
			AirFlowGroupBox.Controls.Add(AirFlowTextBox);
			AirFlowGroupBox.Controls.Add(AirFlowLabel);
			AirFlowGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			AirFlowGroupBox.Location = new System.Drawing.Point(0, 0);
			AirFlowGroupBox.Name = "AirFlowGroupBox";
			AirFlowGroupBox.Size = new System.Drawing.Size(380, 82);
			AirFlowGroupBox.TabIndex = 0;
			AirFlowGroupBox.TabStop = false;
			AirFlowGroupBox.Text = "Air Flow";
			AirFlowGroupBox.Enter += new System.EventHandler(AirFlowGroupBox_Enter);
			AirFlowTextBox.Location = new System.Drawing.Point(125, 27);
			AirFlowTextBox.MonitorModeDependent = false;
			AirFlowTextBox.Name = "AirFlowTextBox";
			AirFlowTextBox.ReadOnly = true;
			AirFlowTextBox.Size = new System.Drawing.Size(100, 20);
			AirFlowTextBox.TabIndex = 3;
			AirFlowLabel.AutoSize = true;
			AirFlowLabel.Location = new System.Drawing.Point(25, 30);
			AirFlowLabel.Name = "AirFlowLabel";
			AirFlowLabel.Size = new System.Drawing.Size(71, 13);
			AirFlowLabel.TabIndex = 0;
			AirFlowLabel.Text = "Air Flow (m/s)";
			AirFlowLabel.Click += new System.EventHandler(AirFlowLabel_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			Controls.Add(AirFlowGroupBox);
			base.Name = "FanAirFlowControl";
			base.Size = new System.Drawing.Size(380, 82);
			AirFlowGroupBox.ResumeLayout(false);
			AirFlowGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
