/*
 * Drives one fan through an IFanSpeedAndOperationSingle device. The check box switches the fan,
 * and a read shows its speed in the unit chosen in the combo box. Read runs during construction
 * through the index change, again on every unit change, and on the Read button. It fills the text
 * box only when the device returns 0. The check box starts unchecked and is never filled from the
 * device, so it reflects only the user's toggles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Fan
{
	/// <summary>
	/// Switches a single fan and shows its speed as tach counts or RPM.
	/// </summary>
	public class FanOperationAndSpeedSingleControl : UserControl, ITechnicalPageControl
	{
		private IFanSpeedAndOperationSingle device;

		private System.ComponentModel.IContainer components;

		protected VFP.Forms.BaseControls.AEGroupBox FanOperationGroupBox;

		protected AETextBox Fan1TextBox;

		protected AEComboBox MeasurementComboBox;

		protected VFP.Forms.BaseControls.AEButton ReadButton;

		protected AECheckBox EnableFanCheckBox;


		public FanOperationAndSpeedSingleControl()
		{
			InitializeComponent();
		}

		public FanOperationAndSpeedSingleControl(IFanSpeedAndOperationSingle _device)
		{
			InitializeComponent();
			device = _device;
			// Setting the index raises SelectedIndexChanged, which reads the device once during
			// construction.
			MeasurementComboBox.SelectedIndex = 0;
		}

		public virtual void Read()
		{
			// num holds the device return code, where 0 means success.
			int num = 0;
			ushort speed = 0;
			// Index 0 picks tach counts and index 1 picks RPM, following the order of the combo
			// items.
			if (MeasurementComboBox.SelectedIndex == 0)
			{
				num = device.GetFanSpeedTachCounts(ref speed);
			}
			else
			{
				// An index other than 0 or 1, including -1, reads nothing and leaves the text box
				// unchanged.
				if (MeasurementComboBox.SelectedIndex != 1)
				{
					return;
				}
				num = device.GetFanSpeedRPM(ref speed);
			}
			if (num == 0)
			{
				// The speed is shown unscaled, as a ushort from 0 to 65535.
				Fan1TextBox.Text = speed.ToString();
			}
		}

		protected virtual void MeasurementComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Read();
		}

		private void ReadButton_Click(object sender, EventArgs e)
		{
			Read();
		}

		protected virtual void EnableFanCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Sent to the device on every toggle, without a separate Send step.
			device.SetFanEnabled(EnableFanCheckBox.Checked);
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
			FanOperationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			EnableFanCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			ReadButton = new VFP.Forms.BaseControls.AEButton();
			MeasurementComboBox = new VFP.Forms.BaseControls.AEComboBox();
			Fan1TextBox = new VFP.Forms.BaseControls.AETextBox();
			FanOperationGroupBox.SuspendLayout();
			SuspendLayout();
			FanOperationGroupBox.Controls.Add(EnableFanCheckBox);
			FanOperationGroupBox.Controls.Add(ReadButton);
			FanOperationGroupBox.Controls.Add(MeasurementComboBox);
			FanOperationGroupBox.Controls.Add(Fan1TextBox);
			FanOperationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			FanOperationGroupBox.Location = new System.Drawing.Point(0, 0);
			FanOperationGroupBox.Name = "FanOperationGroupBox";
			FanOperationGroupBox.Size = new System.Drawing.Size(380, 94);
			FanOperationGroupBox.TabIndex = 0;
			FanOperationGroupBox.TabStop = false;
			FanOperationGroupBox.Text = "Fan Operation";
			EnableFanCheckBox.AutoSize = true;
			EnableFanCheckBox.Location = new System.Drawing.Point(28, 26);
			EnableFanCheckBox.Name = "EnableFanCheckBox";
			EnableFanCheckBox.Size = new System.Drawing.Size(77, 17);
			EnableFanCheckBox.TabIndex = 12;
			EnableFanCheckBox.Text = "Enable Fan";
			EnableFanCheckBox.UseVisualStyleBackColor = false;
			EnableFanCheckBox.CheckedChanged += new System.EventHandler(EnableFanCheckBox_CheckedChanged);
			ReadButton.Location = new System.Drawing.Point(276, 54);
			ReadButton.Name = "ReadButton";
			ReadButton.Size = new System.Drawing.Size(75, 23);
			ReadButton.TabIndex = 11;
			ReadButton.Text = "Read";
			ReadButton.UseVisualStyleBackColor = false;
			ReadButton.Click += new System.EventHandler(ReadButton_Click);
			MeasurementComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			MeasurementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			MeasurementComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			MeasurementComboBox.FormattingEnabled = true;
			MeasurementComboBox.Items.AddRange(new object[2] { "Tach Counts", "RPM" });
			MeasurementComboBox.Location = new System.Drawing.Point(134, 56);
			MeasurementComboBox.Name = "MeasurementComboBox";
			MeasurementComboBox.Size = new System.Drawing.Size(121, 21);
			MeasurementComboBox.TabIndex = 10;
			MeasurementComboBox.SelectedIndexChanged += new System.EventHandler(MeasurementComboBox_SelectedIndexChanged);
			Fan1TextBox.BackColor = System.Drawing.Color.Linen;
			Fan1TextBox.Location = new System.Drawing.Point(28, 56);
			Fan1TextBox.MonitorModeDependent = false;
			Fan1TextBox.Name = "Fan1TextBox";
			Fan1TextBox.ReadOnly = true;
			Fan1TextBox.Size = new System.Drawing.Size(100, 20);
			Fan1TextBox.TabIndex = 3;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			Controls.Add(FanOperationGroupBox);
			base.Name = "FanOperationAndSpeedSingleControl";
			base.Size = new System.Drawing.Size(380, 94);
			FanOperationGroupBox.ResumeLayout(false);
			FanOperationGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
