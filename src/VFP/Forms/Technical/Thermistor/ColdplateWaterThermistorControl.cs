/*
 * Displays three temperatures fetched from a device through separate getters. Each value is a
 * short in tenths of a degree, shown as a decimal string in a read-only box. Read does the
 * fetching: the Refresh button calls it directly, and UpdateControl calls it only while Auto
 * Refresh is checked. The device is set only by the one-argument constructor, and the
 * parameterless one builds the layout alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.Thermistor
{
	/// <summary>
	/// Shows the coldplate, water-in and water-out temperatures in °C, read from the device given
	/// to the constructor.
	/// </summary>
	public class ColdplateWaterThermistorControl : UserControl, ITechnicalPageControl, ITimedUpdateControl
	{
		/// <summary>
		/// Null after the parameterless constructor, and Read dereferences it without a check.
		/// </summary>
		private IColdplateWaterThermistor device;

		private IContainer components;

		private VFP.Forms.BaseControls.AEGroupBox ColdplateWaterThermistorGroupBox;

		protected VFP.Forms.BaseControls.AETextBox ColdplateTemperatureTextBox;

		protected VFP.Forms.BaseControls.AELabel ColdplateTemperatureLabel;

		protected VFP.Forms.BaseControls.AETextBox WaterOutThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel WaterOutThermistorLabel;

		protected VFP.Forms.BaseControls.AETextBox WaterInThermistorTextBox;

		protected VFP.Forms.BaseControls.AELabel WaterInThermistorLabel;

		protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;

		protected VFP.Forms.BaseControls.AEButton RefreshButton;

		public ColdplateWaterThermistorControl()
		{
			this.InitializeComponent();
		}

		public ColdplateWaterThermistorControl(IColdplateWaterThermistor _device)
		{
			this.InitializeComponent();
			this.device = _device;
		}

		/// <summary>
		/// Needs the device constructor. A failed read (nonzero result) leaves that box showing its
		/// previous value.
		/// </summary>
		public virtual void Read()
		{
			// One local serves all three getters. Each box is written only when its own getter
			// returns 0, so a value left over from an earlier read is never shown for a failed
			// one.
			short temperature = 0;
			if (this.device.GetColdplateTemperature(ref temperature) == 0)
			{
				// Raw values are tenths of a degree, so 253 shows as 25.3 and -15 as -1.5.
				this.ColdplateTemperatureTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetWaterInThermistorTemperature(ref temperature) == 0)
			{
				this.WaterInThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
			if (this.device.GetWaterOutThermistorTemperature(ref temperature) == 0)
			{
				this.WaterOutThermistorTextBox.Text = ((decimal)temperature / 10m).ToString();
			}
		}

		/// <summary>
		/// Called on each timer tick. It reads only while Auto Refresh is checked.
		/// </summary>
		public virtual void UpdateControl()
		{
			if (this.AutoRefreshCheckBox.Checked)
			{
				this.Read();
			}
		}

		protected virtual void RefreshButton_Click(object sender, EventArgs e)
		{
			// Reads whatever the Auto Refresh state is.
			this.Read();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while children are added and placed, then resumed once. The right
		/// anchors keep boxes and buttons aligned to the right edge when the docked group box
		/// widens.
		/// </summary>
		private void InitializeComponent()
		{
			this.ColdplateWaterThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
			this.WaterOutThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.WaterOutThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.WaterInThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.WaterInThermistorLabel = new VFP.Forms.BaseControls.AELabel();
			this.ColdplateTemperatureTextBox = new VFP.Forms.BaseControls.AETextBox();
			this.ColdplateTemperatureLabel = new VFP.Forms.BaseControls.AELabel();
			this.ColdplateWaterThermistorGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.RefreshButton);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.WaterOutThermistorTextBox);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.WaterOutThermistorLabel);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.WaterInThermistorTextBox);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.WaterInThermistorLabel);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.ColdplateTemperatureTextBox);
			this.ColdplateWaterThermistorGroupBox.Controls.Add(this.ColdplateTemperatureLabel);
			this.ColdplateWaterThermistorGroupBox.Dock = DockStyle.Fill;
			this.ColdplateWaterThermistorGroupBox.Location = new Point(0, 0);
			this.ColdplateWaterThermistorGroupBox.Name = "ColdplateWaterThermistorGroupBox";
			this.ColdplateWaterThermistorGroupBox.Size = new Size(275, 132);
			this.ColdplateWaterThermistorGroupBox.TabIndex = 0;
			this.ColdplateWaterThermistorGroupBox.TabStop = false;
			this.ColdplateWaterThermistorGroupBox.Text = "Coldplate And Water Thermistor (°C)";
			this.AutoRefreshCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.AutoRefreshCheckBox.AutoSize = true;
			this.AutoRefreshCheckBox.BackColor = Color.Transparent;
			this.AutoRefreshCheckBox.Cursor = Cursors.Hand;
			this.AutoRefreshCheckBox.FlatStyle = FlatStyle.Flat;
			this.AutoRefreshCheckBox.Location = new Point(98, 107);
			this.AutoRefreshCheckBox.MonitorModeDependent = false;
			this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			this.AutoRefreshCheckBox.Size = new Size(85, 17);
			this.AutoRefreshCheckBox.TabIndex = 6;
			this.AutoRefreshCheckBox.Text = "Auto Refresh";
			this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
			this.RefreshButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RefreshButton.Location = new Point(194, 103);
			this.RefreshButton.MonitorModeDependent = false;
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new Size(75, 23);
			this.RefreshButton.TabIndex = 1;
			this.RefreshButton.Text = "Refresh";
			this.RefreshButton.UseVisualStyleBackColor = false;
			this.RefreshButton.Click += new EventHandler(this.RefreshButton_Click);
			this.WaterOutThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.WaterOutThermistorTextBox.Location = new Point(169, 77);
			this.WaterOutThermistorTextBox.MonitorModeDependent = false;
			this.WaterOutThermistorTextBox.Name = "WaterOutThermistorTextBox";
			this.WaterOutThermistorTextBox.ReadOnly = true;
			this.WaterOutThermistorTextBox.Size = new Size(100, 20);
			this.WaterOutThermistorTextBox.TabIndex = 5;
			this.WaterOutThermistorLabel.AutoSize = true;
			this.WaterOutThermistorLabel.Location = new Point(10, 80);
			this.WaterOutThermistorLabel.Name = "WaterOutThermistorLabel";
			this.WaterOutThermistorLabel.Size = new Size(108, 13);
			this.WaterOutThermistorLabel.TabIndex = 4;
			this.WaterOutThermistorLabel.Text = "Water Out Thermistor";
			this.WaterInThermistorTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.WaterInThermistorTextBox.Location = new Point(169, 51);
			this.WaterInThermistorTextBox.MonitorModeDependent = false;
			this.WaterInThermistorTextBox.Name = "WaterInThermistorTextBox";
			this.WaterInThermistorTextBox.ReadOnly = true;
			this.WaterInThermistorTextBox.Size = new Size(100, 20);
			this.WaterInThermistorTextBox.TabIndex = 3;
			this.WaterInThermistorLabel.AutoSize = true;
			this.WaterInThermistorLabel.Location = new Point(10, 54);
			this.WaterInThermistorLabel.Name = "WaterInThermistorLabel";
			this.WaterInThermistorLabel.Size = new Size(100, 13);
			this.WaterInThermistorLabel.TabIndex = 2;
			this.WaterInThermistorLabel.Text = "Water In Thermistor";
			this.ColdplateTemperatureTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.ColdplateTemperatureTextBox.Location = new Point(169, 25);
			this.ColdplateTemperatureTextBox.MonitorModeDependent = false;
			this.ColdplateTemperatureTextBox.Name = "ColdplateTemperatureTextBox";
			this.ColdplateTemperatureTextBox.ReadOnly = true;
			this.ColdplateTemperatureTextBox.Size = new Size(100, 20);
			this.ColdplateTemperatureTextBox.TabIndex = 1;
			this.ColdplateTemperatureLabel.AutoSize = true;
			this.ColdplateTemperatureLabel.Location = new Point(10, 28);
			this.ColdplateTemperatureLabel.Name = "ColdplateTemperatureLabel";
			this.ColdplateTemperatureLabel.Size = new Size(114, 13);
			this.ColdplateTemperatureLabel.TabIndex = 0;
			this.ColdplateTemperatureLabel.Text = "Coldplate Temperature";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.Controls.Add(this.ColdplateWaterThermistorGroupBox);
			base.Name = "ColdplateWaterThermistorControl";
			base.Size = new Size(275, 132);
			this.ColdplateWaterThermistorGroupBox.ResumeLayout(false);
			this.ColdplateWaterThermistorGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
